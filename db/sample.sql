-- Sample rows; fixed keys and INSERT IGNORE make reloading harmless.
USE dbo;
INSERT IGNORE INTO Customer VALUES
 ('C001', 'Smith', 'J', 'John', 'A1', '0821234567', 'john@example.com', 1, 1, 1, 0),
 ('C002', 'Brown', 'M', 'Mary', 'A2', '0831234567', 'mary@example.com', 1, 0, 1, 1),
 ('C003', 'Jones', 'P', 'Peter', 'A3', '0841234567', '', 1, 1, 1, 0),
 ('C004', 'Nkosi', 'T', 'Thabo', 'A4', '0851234567', 'thabo@example.com', 0, 1, 1, 0),
 ('C005', 'Venter', 'A', 'Anna', 'A5', '0861234567', 'anna@example.com', 1, 1, 0, 0),
 ('C006', 'Pillay', 'R', 'Ravi', 'A6', '0891234567', 'ravi@example.com', 1, 1, 1, 0);
INSERT IGNORE INTO Invoice VALUES
 (1, 'C001', '2024-03-05', 'D1', 'G1', 'T1', 'B1', 'Paint and brushes'),
 (2, 'C002', '2024-06-20', 'D2', 'G2', 'T2', 'B2', 'Garden tools'),
 (3, 'C004', '2024-03-10', 'D1', 'G1', 'T1', 'B1', 'Paint');
INSERT IGNORE INTO TemporaryCustomers VALUES
 (1, 'Temp', 'Tina', '0871234567', 'tina@example.com', 'TEMP1'),
 (2, 'Other', 'Otto', '0881234567', 'otto@example.com', 'TEMP2');
INSERT IGNORE INTO BranchClients VALUES
 (1, 'D001', 'Adams', '0711234567', 'adams@example.com', 'Main'),
 (2, 'D002', 'Baker', '0721234567', 'baker@example.com', 'North'),
 (3, 'D003', 'Clark', '0731234567', '', 'North');
INSERT IGNORE INTO SMSConfigs VALUES (1, 'Clickatell', 'NONE', '1001', 'demo', 'demo-pass');
INSERT IGNORE INTO SMSConfigs VALUES (2, 'SMSPortal', 'demo-client', NULL, NULL, 'demo-secret');
INSERT IGNORE INTO Associations VALUES (1, 'Rotary');
INSERT IGNORE INTO AssociationMembers VALUES
 (1, 1, 'Roux', 'Rita', '0741234567', 'rita@example.com'),
 (2, 1, 'Dube', 'Sipho', '0751234567', 'sipho@example.com');
