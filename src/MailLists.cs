/*
 * Row types for the mail and SMS lists and their send reports, a named list holder, and comparers
 * that sort those rows. Each sort class fixes which two text fields NameSort compares.
 */
using System;
using System.Collections.Generic;

namespace BulkMailer
{
    public class MailList
    {
        public string EMailAddress { get; set; }
        public string Name { get; set; }
        public string PostalCode { get; set; }
        public bool Selected { get; set; }
    }

    public class CellList
    {
        public string CellNumber { get; set; }
        public string Name { get; set; }
        public string PostalCode { get; set; }
        public bool Selected { get; set; }
    }

    /// <summary>A saved list: its name and its entries.</summary>
    public class SavedList<T>
    {
        public string ListName { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new saved list can take entries without a null check.
        /// </summary>
        public List<T> Entries { get; set; } = new List<T>();
    }

    /// <summary>
    /// A closed, non-generic type for mail lists; CellLists does the same for cell lists.
    /// </summary>
    public class MailLists : SavedList<MailList>
    {
    }

    public class CellLists : SavedList<CellList>
    {
    }

    public class MailSentList
    {
        public string Name { get; set; }
        public string EMailAddress { get; set; }
        public string Status { get; set; }
    }

    public class SMSSentList
    {
        public string Name { get; set; }
        public string CellNumber { get; set; }
        public string Status { get; set; }
    }

    /// <summary>Orders by name, then by address or number, ignoring case.</summary>
    public abstract class NameSort<T> : IComparer<T>
    {
        /// <summary>
        /// Selectors for the main text and the tie-breaker, set once by each subclass.
        /// </summary>
        private readonly Func<T, string> _name, _key;

        protected NameSort(Func<T, string> name, Func<T, string> key)
        {
            _name = name;
            _key = key;
        }

        /// <summary>
        /// Returns a negative, zero or positive value as IComparer requires, and zero only when
        /// both name and key match ignoring case.
        /// </summary>
        public int Compare(T x, T y)
        {
            int result = string.Compare(_name(x), _name(y), StringComparison.CurrentCultureIgnoreCase);
            return result != 0 ? result : string.Compare(_key(x), _key(y), StringComparison.CurrentCultureIgnoreCase);
        }
    }

    public class MailListSort : NameSort<MailList>
    {
        public MailListSort() : base(m => m.Name, m => m.EMailAddress)
        {
        }
    }

    public class CellListSort : NameSort<CellList>
    {
        public CellListSort() : base(c => c.Name, c => c.CellNumber)
        {
        }
    }

    public class MailSentListSort : NameSort<MailSentList>
    {
        public MailSentListSort() : base(m => m.Name, m => m.EMailAddress)
        {
        }
    }

    public class SMSSentListSort : NameSort<SMSSentList>
    {
        public SMSSentListSort() : base(s => s.Name, s => s.CellNumber)
        {
        }
    }
}
