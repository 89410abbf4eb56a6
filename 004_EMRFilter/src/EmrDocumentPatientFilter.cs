/*
 * Holds a single list of card code strings. The property keeps the caller's list reference, so
 * later edits to that list show through.
 */
using EMR.Filter;
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrDocumentPatientFilter
    {
        private List<string> cardCodes;

        public List<string> CARD_CODEs
        {
            get
            {
                return this.cardCodes;
            }
            set
            {
                this.cardCodes = value;
            }
        }
    }
}
