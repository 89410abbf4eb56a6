/*
 * Holds the criteria for document group records: an exact group code, a parent id or list of
 * parent ids, and a nullable leaf flag. Each one sits behind a pass-through property.
 */
using EMR.Filter;
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrDocumentGroupFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_DOCUMENT_GROUP, bool>>> listExpression;
        private string documentGroupCodeExact;
        private long? parentId;
        /// <summary>
        /// Stores the assigned list by reference. The single PARENT_ID and this list are separate
        /// values and are not reconciled.
        /// </summary>
        private List<long> parentIds;
        /// <summary>
        /// Null leaves the leaf state unset, while true and false are distinct values.
        /// </summary>
        private bool? isLeaf;

        public string DOCUMENT_GROUP_CODE__EXACT
        {
            get
            {
                return this.documentGroupCodeExact;
            }
            set
            {
                this.documentGroupCodeExact = value;
            }
        }

        public long? PARENT_ID
        {
            get
            {
                return this.parentId;
            }
            set
            {
                this.parentId = value;
            }
        }

        public List<long> PARENT_IDs
        {
            get
            {
                return this.parentIds;
            }
            set
            {
                this.parentIds = value;
            }
        }

        public bool? IS_LEAF
        {
            get
            {
                return this.isLeaf;
            }
            set
            {
                this.isLeaf = value;
            }
        }
    }
}
