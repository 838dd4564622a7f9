using System;

namespace FeroxCore
{
    public static class clsDashBoard
    {
        /// <summary>The dashboard's connection string; Online tells whether the dashboard database opens.</summary>
        public static string GetConnection(ref bool Online)
        {
            using (var Con = clsConnection.Create("DashBoard"))
            {
                // Read before Open: the provider may drop the password from it once open.
                string Connection = Con.ConnectionString;
                try
                {
                    Con.Open();
                    Online = true;
                }
                catch (Exception)
                {
                    Online = false;
                }
                return Connection;
            }
        }
    }
}
