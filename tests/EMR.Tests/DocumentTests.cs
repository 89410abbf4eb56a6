/*
 * Reads EMR_DOCUMENT rows through EmrDocumentGetManager by id, code, id list and filter query.
 * Both documents sit under a fresh treatment id, so the filter sees only them.
 */
using EMR.EFMODEL.DataModels;
using EMR.GetManager.GetDocumentBO.EmrDocument.Ev;
using EMR.GetManager.Manager;
using Inventec.Core;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EMR.Tests
{
    public class DocumentTests
    {
        [Fact]
        public void DocumentsByIdIdsCodeAndFilter()
        {
            long treatment = Db.NewId(), a = Db.NewId(), b = Db.NewId();
            Db.Insert(new EMR_DOCUMENT { ID = a, TREATMENT_ID = treatment, DOCUMENT_CODE = "D" + a, DOCUMENT_NAME = "Giay ra vien" },
                new EMR_DOCUMENT { ID = b, TREATMENT_ID = treatment, DOCUMENT_CODE = "D" + b, DOCUMENT_NAME = "Phieu kham" });
            CommonParam param = new CommonParam();
            EmrDocumentGetManager manager = new EmrDocumentGetManager(param);

            Assert.Equal("D" + a, manager.Get<EMR_DOCUMENT>(a).DOCUMENT_CODE);
            Assert.Equal(b, manager.Get<EMR_DOCUMENT>("D" + b).ID);
            Assert.Equal(new[] { a, b }, manager.Get<List<EMR_DOCUMENT>>(new List<long> { a, b }).Select(o => o.ID).OrderBy(o => o));
            // KEY_WORD " KHAM " finds only the document named "Phieu kham", so the keyword is
            // expected to be trimmed and matched without regard to case.
            List<EMR_DOCUMENT> found = manager.Get<List<EMR_DOCUMENT>>(new EmrDocumentFilterQuery { TREATMENT_ID = treatment, KEY_WORD = " KHAM " });
            Assert.Equal(b, Assert.Single(found).ID);
            Assert.False(param.HasException);
        }
    }
}
