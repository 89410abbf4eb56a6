/*
 * Gathers criteria for selecting document records on top of FilterBase. These are exact codes for
 * document, treatment and merge, single ids and id lists for treatment, document type and document
 * group, and a nullable header-url flag. Each criterion has its own field and a property that
 * reads or writes it with no checks, so a caller can set any mix of them. The single-id and list
 * forms for the same column are independent fields, and nothing keeps them consistent or stops
 * both from being set.
 */
using EMR.Filter;
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrDocumentFilter : FilterBase
    {
        /// <summary>
        /// Typed as a list of LINQ expression trees, each taking one EMR_DOCUMENT and returning
        /// bool. It starts null.
        /// </summary>
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_DOCUMENT, bool>>> listExpression;
        private string documentCodeExact;
        private string treatmentCodeExact;
        private string mergeCodeExact;
        private long? treatmentId;
        private long? documentTypeId;
        private long? documentGroupId;
        /// <summary>
        /// The list criteria hold the caller's list object itself, so adding to or clearing that
        /// list after assignment changes what this filter holds. Null and empty lists are both
        /// stored as given.
        /// </summary>
        private List<long> treatmentIds;
        private List<long> documentTypeIds;
        private List<long> documentGroupIds;
        /// <summary>
        /// Nullable, so it has three states: unset, true or false.
        /// </summary>
        private bool? hasHeaderUrl;

        public string DOCUMENT_CODE__EXACT
        {
            get
            {
                return this.documentCodeExact;
            }
            set
            {
                this.documentCodeExact = value;
            }
        }

        public string TREATMENT_CODE__EXACT
        {
            get
            {
                return this.treatmentCodeExact;
            }
            set
            {
                this.treatmentCodeExact = value;
            }
        }

        public string MERGE_CODE__EXACT
        {
            get
            {
                return this.mergeCodeExact;
            }
            set
            {
                this.mergeCodeExact = value;
            }
        }

        public long? TREATMENT_ID
        {
            get
            {
                return this.treatmentId;
            }
            set
            {
                this.treatmentId = value;
            }
        }

        public long? DOCUMENT_TYPE_ID
        {
            get
            {
                return this.documentTypeId;
            }
            set
            {
                this.documentTypeId = value;
            }
        }

        public long? DOCUMENT_GROUP_ID
        {
            get
            {
                return this.documentGroupId;
            }
            set
            {
                this.documentGroupId = value;
            }
        }

        public List<long> TREATMENT_IDs
        {
            get
            {
                return this.treatmentIds;
            }
            set
            {
                this.treatmentIds = value;
            }
        }

        public List<long> DOCUMENT_TYPE_IDs
        {
            get
            {
                return this.documentTypeIds;
            }
            set
            {
                this.documentTypeIds = value;
            }
        }

        public List<long> DOCUMENT_GROUP_IDs
        {
            get
            {
                return this.documentGroupIds;
            }
            set
            {
                this.documentGroupIds = value;
            }
        }

        public bool? HAS_HEADER_URL
        {
            get
            {
                return this.hasHeaderUrl;
            }
            set
            {
                this.hasHeaderUrl = value;
            }
        }
    }
}
