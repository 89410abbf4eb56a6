/*
 * Covers the read managers for signers, sign templates, sign orders, businesses, flows and
 * signer-flow links, with their views. It also covers the static EmrSignerFlowGetUtil, which maps
 * a loginname to flow ids. Each test inserts fresh rows through Db and scopes its filters by those
 * ids or codes. The rows a view joins, such as template, signer, business and flow, go in the same
 * insert so the views can read their codes. The last test checks that null, a wrong argument type
 * or an unsupported lookup gives null with HasException or bug codes on the CommonParam.
 */
using EMR.EFMODEL.DataModels;
using EMR.GetManager.GetBusinessBO.EmrBusiness.Ev;
using EMR.GetManager.GetBusinessBO.EmrFlow.Ev;
using EMR.GetManager.GetBusinessBO.EmrFlow.V;
using EMR.GetManager.GetBusinessBO.EmrSignerFlow.Ev;
using EMR.GetManager.GetBusinessBO.EmrSignerFlow.V;
using EMR.GetManager.GetSignerBO.EmrSigner.Ev;
using EMR.GetManager.GetSignTempBO.EmrSignOrder.Ev;
using EMR.GetManager.GetSignTempBO.EmrSignOrder.V;
using EMR.GetManager.GetSignTempBO.EmrSignTemp.Ev;
using EMR.GetManager.Manager;
using EMR.GetManager.SqlBO;
using Inventec.Core;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EMR.Tests
{
    public class SignerFlowTests
    {
        [Fact]
        public void SignersByIdIdsLoginnameAndPagedFilter()
        {
            // a and b share department code K plus a's id, while c has its own.
            long a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            Db.Insert(new EMR_SIGNER { ID = a, LOGINNAME = "sa" + a, DEPARTMENT_CODE = "K" + a },
                new EMR_SIGNER { ID = b, LOGINNAME = "sb" + b, DEPARTMENT_CODE = "K" + a },
                new EMR_SIGNER { ID = c, LOGINNAME = "sc" + c, DEPARTMENT_CODE = "X" + c });
            CommonParam param = new CommonParam();
            EmrSignerGetManager manager = new EmrSignerGetManager(param);

            Assert.Equal("sa" + a, manager.Get<EMR_SIGNER>(a).LOGINNAME);
            // A string argument is looked up as the signer's LOGINNAME.
            Assert.Equal(b, manager.Get<EMR_SIGNER>("sb" + b).ID);
            Assert.Equal(new[] { a, c }, manager.Get<List<EMR_SIGNER>>(new List<long> { a, c }).Select(o => o.ID).OrderBy(o => o));
            // An empty id list is expected to give an empty list.
            Assert.Empty(manager.Get<List<EMR_SIGNER>>(new List<long>()));
            List<long> all = new List<long> { a, b, c };
            // IDs keeps other signers out, and DEPARTMENT_CODE__EXACT then leaves a and b.
            Assert.Equal(new[] { a, b }, manager.Get<List<EMR_SIGNER>>(new EmrSignerFilterQuery { IDs = all, DEPARTMENT_CODE__EXACT = "K" + a }).Select(o => o.ID).OrderBy(o => o));
            Assert.False(param.HasException);

            CommonParam paged = new CommonParam { Start = 1, Limit = 2 };
            // Ids from Db.NewId rise in insertion order, so ID descending is c, b, a. Start 1
            // skips c and Limit 2 gives b and a, while Count reports all 3.
            List<EMR_SIGNER> page = new EmrSignerGetManager(paged).Get<List<EMR_SIGNER>>(new EmrSignerFilterQuery { IDs = all, ORDER_FIELD = "ID", ORDER_DIRECTION = "DESC" });
            Assert.Equal(3, paged.Count);
            Assert.Equal(new[] { b, a }, page.Select(o => o.ID));
            Assert.False(paged.HasException);
        }

        [Fact]
        public void SignerSqlFilterInListKeywordQuotesAndOrder()
        {
            long a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            // a's loginname and b's title contain an apostrophe, so the quoted values must reach
            // the query intact; b is inactive.
            Db.Insert(new EMR_SIGNER { ID = a, LOGINNAME = "o'hara" + a, USERNAME = "Nguyen Van A", NUM_ORDER = 2, IS_ACTIVE = 1 },
                new EMR_SIGNER { ID = b, LOGINNAME = "lb" + b, TITLE = "Bac si O'Neil", NUM_ORDER = 1, IS_ACTIVE = 0 },
                new EMR_SIGNER { ID = c, LOGINNAME = "lc" + c, DEPARTMENT_NAME = "Khoa Noi", NUM_ORDER = 3, IS_ACTIVE = 1 });
            List<long> all = new List<long> { a, b, c };
            CommonParam param = new CommonParam();
            EmrSignerGetManager manager = new EmrSignerGetManager(param);

            // LOGINNAMEs matches a list of names exactly, including the one with an apostrophe.
            // The id suffix makes these names unique, so no IDs bound is needed.
            Assert.Equal(new[] { a, c }, manager.Get<List<EMR_SIGNER>>(new EmrSignerFilterQuery { LOGINNAMEs = new List<string> { "o'hara" + a, "lc" + c } }).Select(o => o.ID).OrderBy(o => o));
            // An empty LOGINNAMEs list is expected to return nothing rather than drop the
            // condition.
            Assert.Empty(manager.Get<List<EMR_SIGNER>>(new EmrSignerFilterQuery { LOGINNAMEs = new List<string>() }));
            Assert.Equal(a, Assert.Single(manager.Get<List<EMR_SIGNER>>(new EmrSignerFilterQuery { LOGINNAME__EXACT = "o'hara" + a })).ID);
            // KEY_WORD is trimmed and matched without regard to case, here against TITLE and in
            // the next line against DEPARTMENT_NAME.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_SIGNER>>(new EmrSignerFilterQuery { IDs = all, KEY_WORD = " o'NEIL " })).ID);
            Assert.Equal(c, Assert.Single(manager.Get<List<EMR_SIGNER>>(new EmrSignerFilterQuery { IDs = all, KEY_WORD = "khoa" })).ID);
            // IS_ACTIVE = 1 drops b.
            Assert.Equal(new[] { a, c }, manager.Get<List<EMR_SIGNER>>(new EmrSignerFilterQuery { IDs = all, IS_ACTIVE = 1 }).Select(o => o.ID).OrderBy(o => o));
            // NUM_ORDER descending gives c (3), a (2), b (1), with the direction in lower case.
            Assert.Equal(new[] { c, a, b }, manager.Get<List<EMR_SIGNER>>(new EmrSignerFilterQuery { IDs = all, ORDER_FIELD = "NUM_ORDER", ORDER_DIRECTION = "desc" }).Select(o => o.ID));
            Assert.False(param.HasException);
        }

        [Fact]
        public void SignTemplatesByIdIdsCodeAndFilter()
        {
            long a = Db.NewId(), b = Db.NewId();
            Db.Insert(new EMR_SIGN_TEMP { ID = a, SIGN_TEMP_CODE = "T" + a, SIGN_TEMP_NAME = "Mau ky benh an" },
                new EMR_SIGN_TEMP { ID = b, SIGN_TEMP_CODE = "T" + b, SIGN_TEMP_NAME = "Mau ky don thuoc" });
            CommonParam param = new CommonParam();
            EmrSignTempGetManager manager = new EmrSignTempGetManager(param);

            Assert.Equal("T" + a, manager.Get<EMR_SIGN_TEMP>(a).SIGN_TEMP_CODE);
            Assert.Equal(b, manager.Get<EMR_SIGN_TEMP>("T" + b).ID);
            Assert.Equal(new[] { a, b }, manager.Get<List<EMR_SIGN_TEMP>>(new List<long> { a, b }).Select(o => o.ID).OrderBy(o => o));
            // KEY_WORD " DON " matches only b's name, trimmed and without regard to case.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_SIGN_TEMP>>(new EmrSignTempFilterQuery { IDs = new List<long> { a, b }, KEY_WORD = " DON " })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void SignOrdersAndViewsByIdIdsAndFilter()
        {
            long temp = Db.NewId(), signer = Db.NewId(), a = Db.NewId(), b = Db.NewId();
            // a is a template step with a signer, and b a patient step without one.
            Db.Insert(new EMR_SIGN_TEMP { ID = temp, SIGN_TEMP_CODE = "T" + temp },
                new EMR_SIGNER { ID = signer, LOGINNAME = "so" + signer, USERNAME = "Tran B" },
                new EMR_SIGN_ORDER { ID = a, SIGN_TEMP_ID = temp, NUM_ORDER = 1, SIGNER_ID = signer },
                new EMR_SIGN_ORDER { ID = b, SIGN_TEMP_ID = temp, NUM_ORDER = 2, IS_PATIENT_SIGN = 1 });
            CommonParam param = new CommonParam();
            EmrSignOrderGetManager manager = new EmrSignOrderGetManager(param);

            Assert.Equal(signer, manager.Get<EMR_SIGN_ORDER>(a).SIGNER_ID);
            Assert.Equal(new[] { a, b }, manager.Get<List<EMR_SIGN_ORDER>>(new List<long> { a, b }).Select(o => o.ID).OrderBy(o => o));
            // SIGN_TEMP_ID with SIGNER_ID leaves a, and IS_PATIENT_SIGN = true in the next line
            // leaves b.
            Assert.Equal(a, Assert.Single(manager.Get<List<EMR_SIGN_ORDER>>(new EmrSignOrderFilterQuery { SIGN_TEMP_ID = temp, SIGNER_ID = signer })).ID);
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_SIGN_ORDER>>(new EmrSignOrderFilterQuery { SIGN_TEMP_ID = temp, IS_PATIENT_SIGN = true })).ID);

            // The view adds the template code and the signer's LOGINNAME.
            V_EMR_SIGN_ORDER view = manager.GetView<V_EMR_SIGN_ORDER>(a);
            Assert.Equal("T" + temp, view.SIGN_TEMP_CODE);
            Assert.Equal("so" + signer, view.LOGINNAME);
            Assert.Equal(new[] { a, b }, manager.GetView<List<V_EMR_SIGN_ORDER>>(new List<long> { a, b }).Select(o => o.ID).OrderBy(o => o));
            // The view KEY_WORD "TRAN" matches the signer USERNAME "Tran B", which b, having no
            // signer, lacks.
            Assert.Equal(a, Assert.Single(manager.GetView<List<V_EMR_SIGN_ORDER>>(new EmrSignOrderViewFilterQuery { SIGN_TEMP_IDs = new List<long> { temp }, KEY_WORD = "TRAN" })).ID);
            Assert.Equal(b, Assert.Single(manager.GetView<List<V_EMR_SIGN_ORDER>>(new EmrSignOrderViewFilterQuery { SIGN_TEMP_ID = temp, IS_PATIENT_SIGN = true })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void BusinessesByIdIdsCodeAndFilter()
        {
            long a = Db.NewId(), b = Db.NewId();
            Db.Insert(new EMR_BUSINESS { ID = a, BUSINESS_CODE = "B" + a, BUSINESS_NAME = "Ky benh an" },
                new EMR_BUSINESS { ID = b, BUSINESS_CODE = "B" + b, BUSINESS_NAME = "Ky xet nghiem" });
            CommonParam param = new CommonParam();
            EmrBusinessGetManager manager = new EmrBusinessGetManager(param);

            Assert.Equal("B" + a, manager.Get<EMR_BUSINESS>(a).BUSINESS_CODE);
            Assert.Equal(b, manager.Get<EMR_BUSINESS>("B" + b).ID);
            Assert.Equal(new[] { a, b }, manager.Get<List<EMR_BUSINESS>>(new List<long> { a, b }).Select(o => o.ID).OrderBy(o => o));
            // BUSINESS_CODE__EXACT finds a, and KEY_WORD "NGHIEM" matches only b's name without
            // regard to case.
            Assert.Equal(a, Assert.Single(manager.Get<List<EMR_BUSINESS>>(new EmrBusinessFilterQuery { BUSINESS_CODE__EXACT = "B" + a })).ID);
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_BUSINESS>>(new EmrBusinessFilterQuery { IDs = new List<long> { a, b }, KEY_WORD = "NGHIEM" })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void FlowsAndViewsByIdIdsCodeAndFilter()
        {
            long business = Db.NewId(), a = Db.NewId(), b = Db.NewId();
            // Both flows belong to the one business; only a has a ROOM_CODE.
            Db.Insert(new EMR_BUSINESS { ID = business, BUSINESS_CODE = "B" + business, BUSINESS_NAME = "Ky benh an" },
                new EMR_FLOW { ID = a, FLOW_CODE = "F" + a, FLOW_NAME = "Truong khoa", BUSINESS_ID = business, NUM_ORDER = 1, ROOM_CODE = "R" + a },
                new EMR_FLOW { ID = b, FLOW_CODE = "F" + b, FLOW_NAME = "Bac si", BUSINESS_ID = business, NUM_ORDER = 2 });
            CommonParam param = new CommonParam();
            EmrFlowGetManager manager = new EmrFlowGetManager(param);

            Assert.Equal("F" + a, manager.Get<EMR_FLOW>(a).FLOW_CODE);
            Assert.Equal(b, manager.Get<EMR_FLOW>("F" + b).ID);
            Assert.Equal(new[] { a, b }, manager.Get<List<EMR_FLOW>>(new List<long> { a, b }).Select(o => o.ID).OrderBy(o => o));
            Assert.Equal(new[] { a, b }, manager.Get<List<EMR_FLOW>>(new EmrFlowFilterQuery { BUSINESS_ID = business }).Select(o => o.ID).OrderBy(o => o));
            // NUM_ORDER__EQUAL = 2 picks b, and ID__NOT_EQUAL = b in the next line leaves a.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_FLOW>>(new EmrFlowFilterQuery { BUSINESS_ID = business, NUM_ORDER__EQUAL = 2 })).ID);
            Assert.Equal(a, Assert.Single(manager.Get<List<EMR_FLOW>>(new EmrFlowFilterQuery { BUSINESS_ID = business, ID__NOT_EQUAL = b })).ID);

            // The flow view adds the code of the flow's business.
            V_EMR_FLOW view = manager.GetView<V_EMR_FLOW>(a);
            Assert.Equal("B" + business, view.BUSINESS_CODE);
            // Flow views can also be read by FLOW_CODE.
            Assert.Equal(b, manager.GetView<V_EMR_FLOW>("F" + b).ID);
            Assert.Equal(new[] { a, b }, manager.GetView<List<V_EMR_FLOW>>(new List<long> { a, b }).Select(o => o.ID).OrderBy(o => o));
            Assert.Equal(a, Assert.Single(manager.GetView<List<V_EMR_FLOW>>(new EmrFlowViewFilterQuery { BUSINESS_CODE__EXACT = "B" + business, ROOM_CODE__EXACT = "R" + a })).ID);
            // KEY_WORD "bac " with its trailing space matches FLOW_NAME "Bac si" of b.
            Assert.Equal(b, Assert.Single(manager.GetView<List<V_EMR_FLOW>>(new EmrFlowViewFilterQuery { BUSINESS_ID = business, KEY_WORD = "bac " })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void SignerFlowsAndViewsAndFlowIdsOfLoginname()
        {
            long business = Db.NewId(), f1 = Db.NewId(), f2 = Db.NewId(), signer = Db.NewId(), other = Db.NewId(), a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            // signer is linked to both flows and other only to f1; only signer has a USERNAME.
            Db.Insert(new EMR_BUSINESS { ID = business, BUSINESS_CODE = "B" + business },
                new EMR_FLOW { ID = f1, FLOW_CODE = "F" + f1, BUSINESS_ID = business, NUM_ORDER = 1 },
                new EMR_FLOW { ID = f2, FLOW_CODE = "F" + f2, BUSINESS_ID = business, NUM_ORDER = 2 },
                new EMR_SIGNER { ID = signer, LOGINNAME = "sf" + signer, USERNAME = "Le C" },
                new EMR_SIGNER { ID = other, LOGINNAME = "sf" + other },
                new EMR_SIGNER_FLOW { ID = a, SIGNER_ID = signer, FLOW_ID = f1 },
                new EMR_SIGNER_FLOW { ID = b, SIGNER_ID = signer, FLOW_ID = f2 },
                new EMR_SIGNER_FLOW { ID = c, SIGNER_ID = other, FLOW_ID = f1 });
            CommonParam param = new CommonParam();
            EmrSignerFlowGetManager manager = new EmrSignerFlowGetManager(param);

            Assert.Equal(f2, manager.Get<EMR_SIGNER_FLOW>(b).FLOW_ID);
            Assert.Equal(new[] { a, c }, manager.Get<List<EMR_SIGNER_FLOW>>(new List<long> { a, c }).Select(o => o.ID).OrderBy(o => o));
            Assert.Equal(new[] { a, b }, manager.Get<List<EMR_SIGNER_FLOW>>(new EmrSignerFlowFilterQuery { SIGNER_ID = signer }).Select(o => o.ID).OrderBy(o => o));
            // FLOW_ID f1 with SIGNER_IDs of other leaves c.
            Assert.Equal(c, Assert.Single(manager.Get<List<EMR_SIGNER_FLOW>>(new EmrSignerFlowFilterQuery { FLOW_ID = f1, SIGNER_IDs = new List<long> { other } })).ID);

            // The signer-flow view joins the signer's LOGINNAME, the flow's FLOW_CODE and, through
            // the flow, the business code.
            V_EMR_SIGNER_FLOW view = manager.GetView<V_EMR_SIGNER_FLOW>(a);
            Assert.Equal("sf" + signer, view.LOGINNAME);
            Assert.Equal("F" + f1, view.FLOW_CODE);
            Assert.Equal("B" + business, view.BUSINESS_CODE);
            Assert.Equal(new[] { b, c }, manager.GetView<List<V_EMR_SIGNER_FLOW>>(new List<long> { b, c }).Select(o => o.ID).OrderBy(o => o));
            Assert.Equal(b, Assert.Single(manager.GetView<List<V_EMR_SIGNER_FLOW>>(new EmrSignerFlowViewFilterQuery { LOGINNAME__EXACT = "sf" + signer, FLOW_CODE__EXACT = "F" + f2 })).ID);
            // KEY_WORD "le c" matches signer's USERNAME "Le C", giving a and b but not c.
            Assert.Equal(new[] { a, b }, manager.GetView<List<V_EMR_SIGNER_FLOW>>(new EmrSignerFlowViewFilterQuery { FLOW_IDs = new List<long> { f1, f2 }, KEY_WORD = "le c" }).Select(o => o.ID).OrderBy(o => o));
            Assert.False(param.HasException);

            // The util takes no CommonParam. One method returns the flow ids as decimals, the
            // other as longs, for the same loginname.
            Assert.Equal(new decimal[] { f1, f2 }, EmrSignerFlowGetUtil.GetFlowIdByLoginname("sf" + signer).OrderBy(o => o));
            Assert.Equal(new[] { f1, f2 }, EmrSignerFlowGetUtil.GetLongFlowIdByLoginname("sf" + signer).OrderBy(o => o));
            // other is linked to f1 alone.
            Assert.Equal(new[] { f1 }, EmrSignerFlowGetUtil.GetLongFlowIdByLoginname("sf" + other));
        }

        [Fact]
        public void WrongInputGivesDefaultAndFlagsParam()
        {
            CommonParam nul = new CommonParam();
            // A null argument gives null and sets HasException.
            Assert.Null(new EmrSignerGetManager(nul).Get<EMR_SIGNER>(null));
            Assert.True(nul.HasException);

            CommonParam signer = new CommonParam(), temp = new CommonParam(), order = new CommonParam(), flow = new CommonParam(), signerFlow = new CommonParam();
            // An int literal is expected to be refused rather than read as an id. A double, a
            // string for a sign order view, a plain filter query for a flow view and a string for
            // a signer flow are refused the same way.
            Assert.Null(new EmrSignerGetManager(signer).Get<EMR_SIGNER>(1));
            Assert.Null(new EmrSignTempGetManager(temp).Get<EMR_SIGN_TEMP>(1.5));
            Assert.Null(new EmrSignOrderGetManager(order).GetView<V_EMR_SIGN_ORDER>("x"));
            Assert.Null(new EmrFlowGetManager(flow).GetView<V_EMR_FLOW>(new EmrFlowFilterQuery()));
            Assert.Null(new EmrSignerFlowGetManager(signerFlow).Get<EMR_SIGNER_FLOW>("x"));
            // Every refused call leaves at least one bug code; which code is not pinned here.
            Assert.All(new[] { signer, temp, order, flow, signerFlow }, p => Assert.NotEmpty(p.BugCodes));
        }
    }
}
