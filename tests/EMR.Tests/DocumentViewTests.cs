/*
 * Covers the document reads of EmrDocumentGetManager that go beyond one table. These are the
 * V_EMR_DOCUMENT view joined from treatment, type, group and signer rows; the merge view that
 * folds documents sharing a MERGE_CODE; paging with a total count; the watermark and count SDOs;
 * and the patient TDO looked up by card code. Each test builds its own treatment and documents
 * with fresh ids from Db. Every query is scoped to that treatment, its codes or its card codes, so
 * rows from other runs stay out.
 */
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using EMR.GetManager.GetDocumentBO.EmrDocument.V;
using EMR.GetManager.Manager;
using EMR.SDO;
using EMR.TDO;
using Inventec.Core;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EMR.Tests
{
    public class DocumentViewTests
    {
        /// <summary>
        /// Treatment and patient codes are "T" and "P" plus the id; "T" plus the id is also what
        /// Doc writes into TREATMENT_CODE, so code-based filters find these rows.
        /// </summary>
        static EMR_TREATMENT Treatment(long id, string card = null)
        {
            return new EMR_TREATMENT { ID = id, TREATMENT_CODE = "T" + id, PATIENT_CODE = "P" + id, VIR_PATIENT_NAME = "Name " + id, CARD_CODE = card };
        }

        /// <summary>
        /// code defaults to "D" plus the id; callers pass their own code where the order of
        /// DOCUMENT_CODE matters.
        /// </summary>
        static EMR_DOCUMENT Doc(long id, long treatment, string code = null)
        {
            return new EMR_DOCUMENT { ID = id, TREATMENT_ID = treatment, DOCUMENT_CODE = code ?? "D" + id, TREATMENT_CODE = "T" + treatment, DOCUMENT_NAME = "Doc " + id };
        }

        [Fact]
        public void ViewsByIdIdsCodeFilterAndMergeFilter()
        {
            long t = Db.NewId(), type = Db.NewId(), group = Db.NewId(), signer = Db.NewId(), a = Db.NewId(), b = Db.NewId();
            EMR_DOCUMENT da = Doc(a, t);
            // Only a gets type, group and approval signer, so the view of a shows joined codes and
            // the view filters below can tell a from b.
            da.DOCUMENT_TYPE_ID = type; da.DOCUMENT_GROUP_ID = group; da.APPROVAL_SIGNER_ID = signer;
            Db.Insert(Treatment(t), new EMR_DOCUMENT_TYPE { ID = type, DOCUMENT_TYPE_CODE = "DT" + type }, new EMR_DOCUMENT_GROUP { ID = group, DOCUMENT_GROUP_CODE = "G" + group },
                new EMR_SIGNER { ID = signer, LOGINNAME = "s" + signer }, da, Doc(b, t));
            CommonParam param = new CommonParam();
            EmrDocumentGetManager manager = new EmrDocumentGetManager(param);

            V_EMR_DOCUMENT view = manager.GetView<V_EMR_DOCUMENT>(a);
            // PATIENT_CODE comes from the treatment, the type and group codes from their rows, and
            // APPROVAL_SIGN_LOGINNAME from the signer's LOGINNAME.
            Assert.Equal(new[] { "P" + t, "DT" + type, "G" + group, "s" + signer }, new[] { view.PATIENT_CODE, view.DOCUMENT_TYPE_CODE, view.DOCUMENT_GROUP_CODE, view.APPROVAL_SIGN_LOGINNAME });
            Assert.Equal(b, manager.GetView<V_EMR_DOCUMENT>("D" + b).ID);
            Assert.Equal(new[] { a, b }, manager.GetView<List<V_EMR_DOCUMENT>>(new List<long> { a, b }).Select(o => o.ID).OrderBy(o => o));
            Assert.Equal(a, Assert.Single(manager.GetView<List<V_EMR_DOCUMENT>>(new EmrDocumentViewFilterQuery { TREATMENT_ID = t, DOCUMENT_TYPE_CODE__EXACT = "DT" + type })).ID);
            // The merge view filter without IS_MERGE still filters by DOCUMENT_TYPE_ID, leaving a.
            Assert.Equal(a, Assert.Single(manager.GetView<List<V_EMR_DOCUMENT>>(new EmrDocumentMergeViewFilterQuery { TREATMENT_ID = t, DOCUMENT_TYPE_ID = type })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void ViewFilterPagesAndOrders()
        {
            long t = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            // Codes prefixed A, B and C fix the sort order of the three documents.
            Db.Insert(Treatment(t), Doc(a, t, "A" + t), Doc(b, t, "B" + t), Doc(c, t, "C" + t));
            CommonParam param = new CommonParam { Start = 0, Limit = 2 };
            EmrDocumentGetManager manager = new EmrDocumentGetManager(param);

            List<V_EMR_DOCUMENT> page = manager.GetView<List<V_EMR_DOCUMENT>>(new EmrDocumentViewFilterQuery { TREATMENT_ID = t, ORDER_FIELD = "DOCUMENT_CODE", ORDER_DIRECTION = "DESC" });
            // Ordered by DOCUMENT_CODE descending the rows are c, b, a; Start 0 and Limit 2 give c
            // and b.
            Assert.Equal(new[] { c, b }, page.Select(o => o.ID));
            // Count holds the total before paging, 3, not the page size.
            Assert.Equal(3, param.Count);
        }

        [Fact]
        public void MergeViewKeepsOneDocumentPerMergeCode()
        {
            long t = Db.NewId(), t2 = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId(), d = Db.NewId(), e = Db.NewId(), f = Db.NewId();
            EMR_DOCUMENT waiting = Doc(a, t, "A" + t), done = Doc(b, t, "B" + t), rejected = Doc(c, t, "C" + t), flow = Doc(d, t), other = Doc(f, t2);
            // a, b and c share merge code M in treatment t, and f shares it in t2; d and e have
            // none.
            waiting.MERGE_CODE = done.MERGE_CODE = rejected.MERGE_CODE = other.MERGE_CODE = "M";
            // a waits for a signer, b has been signed, c has been rejected and d waits on a next
            // flow; e has none of these.
            waiting.NEXT_SIGNER = "u"; done.SIGNERS = "u"; rejected.REJECTER = "r"; flow.NEXT_FLOW_ID = 5;
            Db.Insert(Treatment(t), Treatment(t2), waiting, done, rejected, flow, Doc(e, t), other);
            CommonParam param = new CommonParam();
            EmrDocumentGetManager manager = new EmrDocumentGetManager(param);

            List<V_EMR_DOCUMENT> merged = manager.GetView<List<V_EMR_DOCUMENT>>(new EmrDocumentMergeViewFilterQuery { IS_MERGE = true, TREATMENT_ID = t });
            // Of the M group, b is dropped while a and c remain; d and e, without a merge code,
            // pass through.
            Assert.Equal(new[] { a, c, d, e }, merged.Select(o => o.ID).OrderBy(o => o));
            // c comes back with MERGE_CODE null.
            Assert.Null(merged.Single(o => o.ID == c).MERGE_CODE);
            // HAS_NEXT_SIGNER = false drops a, which has NEXT_SIGNER. It also drops d, whose only
            // difference from e is NEXT_FLOW_ID, so a next flow counts as a next signer here.
            Assert.Equal(new[] { c, e }, manager.GetView<List<V_EMR_DOCUMENT>>(new EmrDocumentMergeViewFilterQuery { IS_MERGE = true, TREATMENT_ID = t, HAS_NEXT_SIGNER = false }).Select(o => o.ID).OrderBy(o => o));
            // Without IS_MERGE nothing is folded, so b appears, while the next-signer filter still
            // removes a and d.
            Assert.Equal(new[] { b, c, e }, manager.GetView<List<V_EMR_DOCUMENT>>(new EmrDocumentMergeViewFilterQuery { TREATMENT_ID = t, HAS_NEXT_SIGNER = false }).Select(o => o.ID).OrderBy(o => o));

            CommonParam paged = new CommonParam { Start = 3, Limit = 10 };
            // Across t and t2 the merge view has 5 rows, a, c, d, e and f, so f is not folded into
            // t's M group. Start 3 with Limit 10 leaves 2 rows.
            Assert.Equal(2, new EmrDocumentGetManager(paged).GetView<List<V_EMR_DOCUMENT>>(new EmrDocumentMergeViewFilterQuery { IS_MERGE = true, TREATMENT_IDs = new List<long> { t, t2 } }).Count);
            Assert.Equal(5, paged.Count);
            Assert.False(param.HasException || paged.HasException);
        }

        [Fact]
        public void WatermarkByIdOrCode()
        {
            long t = Db.NewId(), a = Db.NewId(), s1 = Db.NewId(), s2 = Db.NewId();
            Db.Insert(Treatment(t), Doc(a, t),
                new EMR_SIGN { ID = s1, DOCUMENT_ID = a, NUM_ORDER = 2, PAGE_NUMBER = 3, MAX_PAGE_NUMBER = 4, COOR_X_RECTANGLE = 10, COOR_Y_RECTANGLE = 20 },
                new EMR_SIGN { ID = s2, DOCUMENT_ID = a, NUM_ORDER = 1, PAGE_NUMBER = 1, MAX_PAGE_NUMBER = 4, COOR_X_RECTANGLE = 30, COOR_Y_RECTANGLE = 40 });
            CommonParam param = new CommonParam();
            EmrDocumentGetManager manager = new EmrDocumentGetManager(param);

            EmrDocumentWatermarkSDO withPoints = manager.GetSdo<EmrDocumentWatermarkSDO>(new EmrDocumentWatermarkFilter { DOCUMENT_ID = a, IS_INCLUDE_POINT = true });
            Assert.Equal("P" + t, withPoints.Document.PATIENT_CODE);
            // Signs are returned by NUM_ORDER ascending, s2 first.
            Assert.Equal(new[] { s2, s1 }, withPoints.Signs.Select(o => o.ID));
            // With IS_INCLUDE_POINT the first sign carries its page and rectangle values: page 1
            // of 4 at 30, 40.
            Assert.Equal(new decimal?[] { 1, 4, 30, 40 }, new decimal?[] { withPoints.Signs[0].PAGE_NUMBER, withPoints.Signs[0].MAX_PAGE_NUMBER, withPoints.Signs[0].COOR_X_RECTANGLE, withPoints.Signs[0].COOR_Y_RECTANGLE });

            // The document is found by exact code this time. Without IS_INCLUDE_POINT all four
            // point fields are null on every sign.
            EmrDocumentWatermarkSDO noPoints = manager.GetSdo<EmrDocumentWatermarkSDO>(new EmrDocumentWatermarkFilter { DOCUMENT_CODE__EXACT = "D" + a, IS_INCLUDE_POINT = false });
            Assert.Equal(a, noPoints.Document.ID);
            Assert.All(noPoints.Signs, o => Assert.True(o.PAGE_NUMBER == null && o.MAX_PAGE_NUMBER == null && o.COOR_X_RECTANGLE == null && o.COOR_Y_RECTANGLE == null));
            // A document id that matches nothing gives null, and HasException stays false below.
            Assert.Null(manager.GetSdo<EmrDocumentWatermarkSDO>(new EmrDocumentWatermarkFilter { DOCUMENT_ID = -a }));
            Assert.False(param.HasException);
        }

        [Fact]
        public void CountsByCreatorDateAndHisCode()
        {
            long t = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            string user = "u" + t;
            EMR_DOCUMENT da = Doc(a, t), db = Doc(b, t), dc = Doc(c, t);
            // All three documents share creator and HIS code, and their CREATE_DATE values rise
            // from a to c.
            foreach (EMR_DOCUMENT d in new[] { da, db, dc }) { d.CREATOR = user; d.HIS_CODE = "H" + t; }
            da.CREATE_DATE = 20240101000000; db.CREATE_DATE = 20240102000000; dc.CREATE_DATE = 20240103000000;
            // a and b have SIGNERS, a also has UN_SIGNERS and b has REJECTER; c has neither.
            da.SIGNERS = db.SIGNERS = "x"; da.UN_SIGNERS = "y"; db.REJECTER = "r";
            Db.Insert(da, db, dc);
            CommonParam param = new CommonParam();
            EmrDocumentGetManager manager = new EmrDocumentGetManager(param);
            // Runs one count SDO query per filter and returns its Count.
            System.Func<object, long> count = filter => manager.GetSdo<EmrDocumentCountSDO>(filter).Count;

            Assert.Equal(3, count(new EmrDocumentCountFilter { LOGINNAME = user }));
            // CREATE_DATE__EQUAL matches only b's value.
            Assert.Equal(1, count(new EmrDocumentCountFilter { LOGINNAME = user, CREATE_DATE__EQUAL = 20240102000000 }));
            // A range starting exactly at b's value keeps b and c, so the lower bound is
            // inclusive.
            Assert.Equal(2, count(new EmrDocumentCountFilter { LOGINNAME = user, CREATE_DATE_FROM = 20240102000000, CREATE_DATE_TO = 20240109000000 }));
            // TreatmentCodeExact with HisCode counts all three.
            Assert.Equal(3, count(new EmrDocumentCountByHisCodeFilter { TreatmentCodeExact = "T" + t, HisCode = "H" + t }));
            // The six counts run HasSigner, NotReject and IsFinish with true, then the same three
            // with false, and each false count is 3 minus the true one. HasSigner true counts a
            // and b; NotReject true counts a and c, since b has a rejecter.
            Assert.Equal(new long[] { 2, 2, 2, 1, 1, 1 }, new[] { true, false }.SelectMany(v => new[] {
                new EmrDocumentCountByHisCodeFilter { TreatmentCodeExact = "T" + t, HasSigner = v },
                new EmrDocumentCountByHisCodeFilter { TreatmentCodeExact = "T" + t, NotReject = v },
                new EmrDocumentCountByHisCodeFilter { TreatmentCodeExact = "T" + t, IsFinish = v } }).Select(count));
            Assert.False(param.HasException);
        }

        [Fact]
        public void SdoRejectsWrongFilterType()
        {
            CommonParam param = new CommonParam();
            // A watermark filter passed for a count SDO gives null and adds the bug code
            // EMR_GET_COMMON_TYPE_INVALID.
            Assert.Null(new EmrDocumentGetManager(param).GetSdo<EmrDocumentCountSDO>(new EmrDocumentWatermarkFilter { DOCUMENT_ID = 1 }));
            Assert.Contains("EMR_GET_COMMON_TYPE_INVALID", param.BugCodes);
        }

        [Fact]
        public void PatientDocumentsByCardCodes()
        {
            long t1 = Db.NewId(), t2 = Db.NewId(), t3 = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            // Each treatment gets card code "C" plus its id and one document.
            Db.Insert(Treatment(t1, "C" + t1), Treatment(t2, "C" + t2), Treatment(t3, "C" + t3), Doc(a, t1), Doc(b, t2), Doc(c, t3));
            CommonParam param = new CommonParam();

            // Asking for the cards of t1 and t2 returns the documents of those treatments and
            // leaves out c.
            List<DocumentPatientTDO> found = new EmrDocumentGetManager(param).GetTdo<List<DocumentPatientTDO>>(new EmrDocumentPatientFilter { CARD_CODEs = new List<string> { "C" + t1, "C" + t2 } });
            Assert.Equal(new[] { "D" + a, "D" + b }, found.Select(o => o.DOCUMENT_CODE).OrderBy(o => o));
            DocumentPatientTDO first = found.Single(o => o.DOCUMENT_CODE == "D" + a);
            // Each TDO joins treatment fields (card, patient code, patient name, treatment code)
            // with the document name.
            Assert.Equal(new[] { "C" + t1, "P" + t1, "Name " + t1, "T" + t1, "Doc " + a }, new[] { first.CARD_CODE, first.PATIENT_CODE, first.VIR_PATIENT_NAME, first.TREATMENT_CODE, first.DOCUMENT_NAME });
            Assert.False(param.HasException);
        }
    }
}
