/*
 * Holds the inputs for a document count: a login name and three nullable creation-date values, one
 * for equality and two for a range. It stands apart from FilterBase, and every property simply
 * reads or writes its field.
 */
using EMR.Filter;

namespace EMR.Filter
{
    public class EmrDocumentCountFilter
    {
        private string loginname;
        private long? createDateEqual;
        /// <summary>
        /// The range ends are separate nullable values. Nothing here checks that FROM is not after
        /// TO, or that EQUAL is not set together with them.
        /// </summary>
        private long? createDateFrom;
        private long? createDateTo;

        public string LOGINNAME
        {
            get
            {
                return this.loginname;
            }
            set
            {
                this.loginname = value;
            }
        }

        public long? CREATE_DATE__EQUAL
        {
            get
            {
                return this.createDateEqual;
            }
            set
            {
                this.createDateEqual = value;
            }
        }

        public long? CREATE_DATE_FROM
        {
            get
            {
                return this.createDateFrom;
            }
            set
            {
                this.createDateFrom = value;
            }
        }

        public long? CREATE_DATE_TO
        {
            get
            {
                return this.createDateTo;
            }
            set
            {
                this.createDateTo = value;
            }
        }
    }
}
