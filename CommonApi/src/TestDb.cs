using System;
using System.Collections.Generic;

namespace CommonApi
{
    public class TestDb
    {
        private DateTime generated;
        private string generatedBy;
        private int count;
        private Dictionary<string, CaseFile> db;

        /// <summary>
        /// When the database was made; the constructor sets it to the current time.
        /// </summary>
        public DateTime Generated
        {
            get
            {
                return generated;
            }
            set
            {
                generated = value;
            }
        }

        /// <summary>
        /// Who made the database; the constructor sets it to the current user.
        /// </summary>
        public string GeneratedBy
        {
            get
            {
                return generatedBy;
            }
            set
            {
                generatedBy = value;
            }
        }

        /// <summary>
        /// The number of cases; setting Db sets it to the new dictionary's count.
        /// </summary>
        public int Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }

        public Dictionary<string, CaseFile> Db
        {
            get
            {
                return db;
            }
            set
            {
                db = value;
                count = value?.Count ?? 0;
            }
        }

        /// <summary>
        /// Holds the given cases, stamped with the current time and user.
        /// </summary>
        public TestDb(Dictionary<string, CaseFile> db)
        {
            Db = db;
            generated = DateTime.Now;
            generatedBy = Environment.UserName;
        }
    }
}
