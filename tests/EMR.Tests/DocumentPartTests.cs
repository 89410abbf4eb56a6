/*
 * Covers the read managers for the parts of a document, each called the same ways: by numeric id,
 * by code where the entity has one, by a list of ids and by its filter query. Each test then
 * checks that the shared CommonParam holds no exception. Every test inserts fresh rows through Db,
 * whose ids come from one rising counter, and scopes each query by those ids or fresh parent
 * values. Rows left in the real database by earlier runs therefore cannot change the results. The
 * last two tests pin how bad or null arguments are reported: a null result plus a bug code or
 * HasException.
 */
using EMR.EFMODEL.DataModels;
using EMR.GetManager.GetDocumentBO.EmrAttachment.Ev;
using EMR.GetManager.GetDocumentBO.EmrDocumentContent.Ev;
using EMR.GetManager.GetDocumentBO.EmrDocumentGroup.Ev;
using EMR.GetManager.GetDocumentBO.EmrDocumentType.Ev;
using EMR.GetManager.GetDocumentBO.EmrOfflineSign.Ev;
using EMR.GetManager.GetDocumentBO.EmrRelation.Ev;
using EMR.GetManager.GetDocumentBO.EmrSign.Ev;
using EMR.GetManager.GetDocumentBO.EmrSign.V;
using EMR.GetManager.GetDocumentBO.EmrVersion.Ev;
using EMR.GetManager.Manager;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EMR.Tests
{
    public class DocumentPartTests
    {
        /// <summary>
        /// Sorts the selected ids so the assertions hold whatever order the database returns rows
        /// in; where order itself is checked, ids are compared unsorted.
        /// </summary>
        static long[] Ids<E>(IEnumerable<E> rows, Func<E, long> id)
        {
            return rows.Select(id).OrderBy(o => o).ToArray();
        }

        [Fact]
        public void DocumentTypes()
        {
            // The filter query below is bounded to these two ids with IDs, so other types in the
            // shared database cannot reach the single-row assertion.
            long a = Db.NewId(), b = Db.NewId();
            Db.Insert(new EMR_DOCUMENT_TYPE { ID = a, DOCUMENT_TYPE_CODE = "T" + a, IS_ALLOW_PATIENT_ISSUE = 1 },
                new EMR_DOCUMENT_TYPE { ID = b, DOCUMENT_TYPE_CODE = "T" + b });
            CommonParam param = new CommonParam();
            EmrDocumentTypeGetManager manager = new EmrDocumentTypeGetManager(param);

            // The generic argument picks the result shape, while the argument's runtime type picks
            // the lookup: a long is an id, a string a code, a List<long> a set of ids, a filter
            // query a search.
            Assert.Equal("T" + a, manager.Get<EMR_DOCUMENT_TYPE>(a).DOCUMENT_TYPE_CODE);
            Assert.Equal(b, manager.Get<EMR_DOCUMENT_TYPE>("T" + b).ID);
            Assert.Equal(new[] { a, b }, Ids(manager.Get<List<EMR_DOCUMENT_TYPE>>(new List<long> { a, b }), o => o.ID));
            // IS_ALLOW_PATIENT_ISSUE = false keeps b, inserted without the flag, and drops a,
            // inserted with 1, so a row without the flag is expected to match false.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_DOCUMENT_TYPE>>(new EmrDocumentTypeFilterQuery { IDs = new List<long> { a, b }, IS_ALLOW_PATIENT_ISSUE = false })).ID);
            // One CommonParam serves all four calls, so this checks that none of them raised an
            // exception.
            Assert.False(param.HasException);
        }

        [Fact]
        public void DocumentGroups()
        {
            // parent is only a PARENT_ID value, with no group row inserted for it; it scopes the
            // filter to these two children.
            long parent = Db.NewId(), a = Db.NewId(), b = Db.NewId();
            Db.Insert(new EMR_DOCUMENT_GROUP { ID = a, DOCUMENT_GROUP_CODE = "G" + a, DOCUMENT_GROUP_NAME = "Hanh chinh", PARENT_ID = parent, IS_LEAF = 1 },
                new EMR_DOCUMENT_GROUP { ID = b, DOCUMENT_GROUP_CODE = "G" + b, DOCUMENT_GROUP_NAME = "Dieu tri", PARENT_ID = parent });
            CommonParam param = new CommonParam();
            EmrDocumentGroupGetManager manager = new EmrDocumentGroupGetManager(param);

            Assert.Equal("G" + a, manager.Get<EMR_DOCUMENT_GROUP>(a).DOCUMENT_GROUP_CODE);
            Assert.Equal(b, manager.Get<EMR_DOCUMENT_GROUP>("G" + b).ID);
            Assert.Equal(new[] { a, b }, Ids(manager.Get<List<EMR_DOCUMENT_GROUP>>(new List<long> { a, b }), o => o.ID));
            // IS_LEAF = false matches b, stored without the flag, and excludes a with IS_LEAF = 1.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_DOCUMENT_GROUP>>(new EmrDocumentGroupFilterQuery { PARENT_ID = parent, IS_LEAF = false })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void DocumentContents()
        {
            // c belongs to another fresh document, so it answers an id lookup but must stay out of
            // the DOCUMENT_ID filter.
            long document = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            Db.Insert(new EMR_DOCUMENT_CONTENT { ID = a, DOCUMENT_ID = document, IMAGE_CONTENT = new byte[] { 1, 2 }, NUM_ORDER = 1 },
                new EMR_DOCUMENT_CONTENT { ID = b, DOCUMENT_ID = document, NUM_ORDER = 2 },
                new EMR_DOCUMENT_CONTENT { ID = c, DOCUMENT_ID = Db.NewId() });
            CommonParam param = new CommonParam();
            EmrDocumentContentGetManager manager = new EmrDocumentContentGetManager(param);

            // The stored image bytes are read back unchanged.
            Assert.Equal(new byte[] { 1, 2 }, manager.Get<EMR_DOCUMENT_CONTENT>(a).IMAGE_CONTENT);
            Assert.Equal(new[] { b, c }, Ids(manager.Get<List<EMR_DOCUMENT_CONTENT>>(new List<long> { b, c }), o => o.ID));
            // An empty id list is expected to give an empty list, neither null nor every row.
            Assert.Empty(manager.Get<List<EMR_DOCUMENT_CONTENT>>(new List<long>()));
            Assert.Equal(new[] { a, b }, Ids(manager.Get<List<EMR_DOCUMENT_CONTENT>>(new EmrDocumentContentFilterQuery { DOCUMENT_ID = document }), o => o.ID));
            Assert.False(param.HasException);
        }

        [Fact]
        public void Attachments()
        {
            long document = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            // Same layout as the content test: two attachments on one document and c on another.
            // CREATOR carries the id, so the single lookup is checked against its own row.
            Db.Insert(new EMR_ATTACHMENT { ID = a, DOCUMENT_ID = document, CREATOR = "bs" + a },
                new EMR_ATTACHMENT { ID = b, DOCUMENT_ID = document },
                new EMR_ATTACHMENT { ID = c, DOCUMENT_ID = Db.NewId() });
            CommonParam param = new CommonParam();
            EmrAttachmentGetManager manager = new EmrAttachmentGetManager(param);

            Assert.Equal("bs" + a, manager.Get<EMR_ATTACHMENT>(a).CREATOR);
            Assert.Equal(new[] { b, c }, Ids(manager.Get<List<EMR_ATTACHMENT>>(new List<long> { b, c }), o => o.ID));
            Assert.Equal(new[] { a, b }, Ids(manager.Get<List<EMR_ATTACHMENT>>(new EmrAttachmentFilterQuery { DOCUMENT_ID = document }), o => o.ID));
            Assert.False(param.HasException);
        }

        [Fact]
        public void Versions()
        {
            long document = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            // CREATE_TIME 1 and 2 give the versions a known order for the descending sort below.
            Db.Insert(new EMR_VERSION { ID = a, DOCUMENT_ID = document, CREATE_TIME = 1 },
                new EMR_VERSION { ID = b, DOCUMENT_ID = document, CREATE_TIME = 2 },
                new EMR_VERSION { ID = c, DOCUMENT_ID = Db.NewId() });
            CommonParam param = new CommonParam();
            EmrVersionGetManager manager = new EmrVersionGetManager(param);

            Assert.Equal(document, manager.Get<EMR_VERSION>(a).DOCUMENT_ID);
            Assert.Equal(new[] { b, c }, Ids(manager.Get<List<EMR_VERSION>>(new List<long> { b, c }), o => o.ID));
            // Ordering by create_time descending puts b (time 2) before a (time 1). Field and
            // direction are given in lower case.
            Assert.Equal(new[] { b, a }, manager.Get<List<EMR_VERSION>>(new EmrVersionFilterQuery { DOCUMENT_ID = document, ORDER_FIELD = "create_time", ORDER_DIRECTION = "desc" }).Select(o => o.ID));
            Assert.False(param.HasException);
        }

        [Fact]
        public void Relations()
        {
            long a = Db.NewId(), b = Db.NewId();
            Db.Insert(new EMR_RELATION { ID = a, RELATION_CODE = "R" + a, RELATION_NAME = "Bo" },
                new EMR_RELATION { ID = b, RELATION_CODE = "R" + b, RELATION_NAME = "Me" });
            CommonParam param = new CommonParam();
            EmrRelationGetManager manager = new EmrRelationGetManager(param);

            Assert.Equal("Bo", manager.Get<EMR_RELATION>(a).RELATION_NAME);
            Assert.Equal(b, manager.Get<EMR_RELATION>("R" + b).ID);
            Assert.Equal(new[] { a, b }, Ids(manager.Get<List<EMR_RELATION>>(new List<long> { a, b }), o => o.ID));
            // RELATION_CODE__EXACT matches the whole code of b only.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_RELATION>>(new EmrRelationFilterQuery { RELATION_CODE__EXACT = "R" + b })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void OfflineSigns()
        {
            long document = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            // Offline signs are read through EmrDocumentGetManager rather than a manager of their
            // own; c lies on another document.
            Db.Insert(new EMR_OFFLINE_SIGN { ID = a, TDL_DOCUMENT_ID = document, SIGN_ID = Db.NewId(), SIGN_STT_ID = 1 },
                new EMR_OFFLINE_SIGN { ID = b, TDL_DOCUMENT_ID = document, SIGN_ID = Db.NewId(), SIGN_STT_ID = 2 },
                new EMR_OFFLINE_SIGN { ID = c, TDL_DOCUMENT_ID = Db.NewId(), SIGN_ID = Db.NewId(), SIGN_STT_ID = 2 });
            CommonParam param = new CommonParam();
            EmrDocumentGetManager manager = new EmrDocumentGetManager(param);

            Assert.Equal(document, manager.Get<EMR_OFFLINE_SIGN>(a).TDL_DOCUMENT_ID);
            Assert.Equal(new[] { b, c }, Ids(manager.Get<List<EMR_OFFLINE_SIGN>>(new List<long> { b, c }), o => o.ID));
            // TDL_DOCUMENT_ID leaves a and b, and SIGN_STT_ID = 2 then drops a, whose status is 1.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_OFFLINE_SIGN>>(new EmrOfflineSignFilterQuery { TDL_DOCUMENT_ID = document, SIGN_STT_ID = 2 })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void SignsAndSignViews()
        {
            long document = Db.NewId(), flow = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            // The flow row lets the sign view join FLOW_CODE. Only a points at it, and only a has
            // a SIGN_TIME.
            Db.Insert(new EMR_FLOW { ID = flow, FLOW_CODE = "F" + flow, BUSINESS_ID = Db.NewId() },
                new EMR_SIGN { ID = a, DOCUMENT_ID = document, NUM_ORDER = 1, LOGINNAME = "u" + a, FLOW_ID = flow, SIGN_TIME = 20240101 },
                new EMR_SIGN { ID = b, DOCUMENT_ID = document, NUM_ORDER = 2, LOGINNAME = "u" + b },
                new EMR_SIGN { ID = c, DOCUMENT_ID = Db.NewId(), NUM_ORDER = 1 });
            CommonParam param = new CommonParam();
            EmrSignGetManager manager = new EmrSignGetManager(param);

            Assert.Equal("u" + a, manager.Get<EMR_SIGN>(a).LOGINNAME);
            Assert.Equal(new[] { b, c }, Ids(manager.Get<List<EMR_SIGN>>(new List<long> { b, c }), o => o.ID));
            // HAS_SIGN_TIME = false keeps b, the sign of this document with no sign time.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_SIGN>>(new EmrSignFilterQuery { DOCUMENT_ID = document, HAS_SIGN_TIME = false })).ID);

            // The V_EMR_SIGN view carries the code of the sign's flow.
            Assert.Equal("F" + flow, manager.GetView<V_EMR_SIGN>(a).FLOW_CODE);
            Assert.Equal(new[] { b, c }, Ids(manager.GetView<List<V_EMR_SIGN>>(new List<long> { b, c }), o => o.ID));
            // FLOW_CODE__EXACT drops b, which has no flow.
            Assert.Equal(a, Assert.Single(manager.GetView<List<V_EMR_SIGN>>(new EmrSignViewFilterQuery { DOCUMENT_ID = document, FLOW_CODE__EXACT = "F" + flow })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void WrongArgumentTypeGivesNullAndFactoryBugCode()
        {
            // Each call gets its own CommonParam so the bug codes of one lookup do not mix with
            // another's.
            CommonParam type = new CommonParam(), group = new CommonParam(), version = new CommonParam(), view = new CommonParam();
            Assert.Null(new EmrDocumentTypeGetManager(type).Get<EMR_DOCUMENT_TYPE>(DateTime.Now));
            Assert.Null(new EmrDocumentGroupGetManager(group).Get<EMR_DOCUMENT_GROUP>(DateTime.Now));
            // The version manager is expected to take no code lookup, so a string gives null.
            Assert.Null(new EmrVersionGetManager(version).Get<EMR_VERSION>("V1"));
            Assert.Null(new EmrSignGetManager(view).GetView<V_EMR_SIGN>(new EmrSignFilterQuery()));
            // The managers report a wrong argument differently: a DateTime gives GENERAL_ERROR
            // from the type manager and EMR_GET_COMMON_TYPE_INVALID from the group manager. A code
            // string for versions and a plain filter query for a sign view give
            // FACTORY_NULL_RESULT. Each list holds exactly one code.
            Assert.Equal(new[] { "GENERAL_ERROR" }, type.BugCodes);
            Assert.Equal(new[] { "EMR_GET_COMMON_TYPE_INVALID" }, group.BugCodes);
            Assert.Equal(new[] { "FACTORY_NULL_RESULT" }, version.BugCodes);
            Assert.Equal(new[] { "FACTORY_NULL_RESULT" }, view.BugCodes);
        }

        [Fact]
        public void NullArgumentSetsHasException()
        {
            CommonParam attachment = new CommonParam(), sign = new CommonParam(), offline = new CommonParam();
            // A null argument is expected to give null and set HasException, whether a single row,
            // a view list or an offline sign is asked for.
            Assert.Null(new EmrAttachmentGetManager(attachment).Get<EMR_ATTACHMENT>(null));
            Assert.Null(new EmrSignGetManager(sign).GetView<List<V_EMR_SIGN>>(null));
            Assert.Null(new EmrDocumentGetManager(offline).Get<EMR_OFFLINE_SIGN>(null));
            Assert.True(attachment.HasException && sign.HasException && offline.HasException);
        }
    }
}
