/*
 * Tests the read-side get managers for treatments, viewers, records, record types, record data,
 * configs and devices against rows that each test first writes through Db. A manager is built over
 * a CommonParam, and the generic Get or GetView call is steered two ways: the requested result
 * type picks one entity or a List, and the argument picks the lookup, which is an id, a code or
 * key string, an id list, or a filter query object. Each test ends by checking that the shared
 * CommonParam recorded no exception, and the last test reads the bug codes collected in it.
 */
using EMR.EFMODEL.DataModels;
using EMR.GetManager.GetConfigBO.EmrConfig.Ev;
using EMR.GetManager.GetDeviceBO.EmrDevice.Ev;
using EMR.GetManager.GetRecordBO.EmrRecord.Ev;
using EMR.GetManager.GetRecordBO.EmrRecordData.Ev;
using EMR.GetManager.GetRecordBO.EmrRecordType.Ev;
using EMR.GetManager.GetTreatmentBO.EmrTreatment.Ev;
using EMR.GetManager.GetTreatmentBO.EmrViewer.Ev;
using EMR.GetManager.GetTreatmentBO.EmrViewer.V;
using EMR.GetManager.Manager;
using Inventec.Core;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EMR.Tests
{
    public class TreatmentRecordTests
    {
        /// <summary>
        /// Only the id and name vary between treatments; the code is "T" plus the id, so tests can
        /// rebuild it for lookups by code and for view filters.
        /// </summary>
        static EMR_TREATMENT Treatment(long id, string name)
        {
            return new EMR_TREATMENT { ID = id, TREATMENT_CODE = "T" + id, VIR_PATIENT_NAME = name, DOB = 19900101000000, IN_TIME = 20240101080000, IN_DATE = 20240101000000 };
        }

        /// <summary>
        /// Approval and reject times default to null; which one is set decides the state that the
        /// IS_REQUEST, IS_APPROVAL and IS_DIS_APPROVAL view filters report.
        /// </summary>
        static EMR_VIEWER Viewer(long id, long treatment, string login, long? approval = null, long? reject = null)
        {
            return new EMR_VIEWER { ID = id, TREATMENT_ID = treatment, REQUEST_LOGINNAME = login, REQUEST_FINISH_TIME = 20240201000000, APPROVAL_TIME = approval, REJECT_TIME = reject };
        }

        /// <summary>
        /// Sorting lets the tests compare id sets whatever order a query returns. Expected arrays
        /// list ids in the order they were taken, so the comparison also relies on Db.NewId handing
        /// out rising values.
        /// </summary>
        static long[] Ids<E>(IEnumerable<E> rows, System.Func<E, long> id)
        {
            return rows.Select(id).OrderBy(o => o).ToArray();
        }

        [Fact]
        public void TreatmentsByIdIdsCodeAndFilter()
        {
            // Fresh ids, plus filters that always name these ids or codes, keep rows from other
            // tests out of the results.
            long a = Db.NewId(), b = Db.NewId();
            Db.Insert(Treatment(a, "Nguyen Van A"), Treatment(b, "Tran Thi B"));
            CommonParam param = new CommonParam();
            EmrTreatmentGetManager manager = new EmrTreatmentGetManager(param);

            Assert.Equal("T" + a, manager.Get<EMR_TREATMENT>(a).TREATMENT_CODE);
            // A string argument looks the treatment up by TREATMENT_CODE rather than by ID.
            Assert.Equal(b, manager.Get<EMR_TREATMENT>("T" + b).ID);
            Assert.Equal(new[] { a, b }, Ids(manager.Get<List<EMR_TREATMENT>>(new List<long> { a, b }), o => o.ID));
            // The keyword has surrounding spaces and a different case from "Thi" in the stored
            // name, and it is still expected to match only the second treatment.
            List<EMR_TREATMENT> found = manager.Get<List<EMR_TREATMENT>>(new EmrTreatmentFilterQuery { IDs = new List<long> { a, b }, KEY_WORD = " THI " });
            Assert.Equal(b, Assert.Single(found).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void ViewersAndViewerViews()
        {
            long t = Db.NewId(), a = Db.NewId(), b = Db.NewId();
            Db.Insert(Treatment(t, "Le Van C"), Viewer(a, t, "alice"), Viewer(b, t, "bob"));
            CommonParam param = new CommonParam();
            EmrViewerGetManager manager = new EmrViewerGetManager(param);

            Assert.Equal("alice", manager.Get<EMR_VIEWER>(a).REQUEST_LOGINNAME);
            Assert.Equal(new[] { a, b }, Ids(manager.Get<List<EMR_VIEWER>>(new List<long> { a, b }), o => o.ID));
            // REQUEST_LOGINNAME__EXACT narrows the two viewers of the same treatment down to one.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_VIEWER>>(new EmrViewerFilterQuery { TREATMENT_ID = t, REQUEST_LOGINNAME__EXACT = "bob" })).ID);
            // The view row carries TREATMENT_CODE even though it was only set on the treatment, so
            // GetView returns viewer rows joined with their treatment.
            Assert.Equal("T" + t, manager.GetView<V_EMR_VIEWER>(a).TREATMENT_CODE);
            Assert.Equal(new[] { a, b }, Ids(manager.GetView<List<V_EMR_VIEWER>>(new List<long> { a, b }), o => o.ID));
            // "ALI" matches the first viewer's login name despite the case difference, while the
            // exact treatment code keeps the search to this test's treatment.
            V_EMR_VIEWER view = Assert.Single(manager.GetView<List<V_EMR_VIEWER>>(new EmrViewerViewFilterQuery { TREATMENT_CODE__EXACT = "T" + t, KEY_WORD = "ALI" }));
            Assert.Equal(a, view.ID);
            Assert.Equal("Le Van C", view.VIR_PATIENT_NAME);
            Assert.False(param.HasException);
        }

        [Fact]
        public void RecordsRecordTypesAndRecordData()
        {
            long r1 = Db.NewId(), r2 = Db.NewId(), t1 = Db.NewId(), t2 = Db.NewId(), d1 = Db.NewId(), d2 = Db.NewId();
            Db.Insert(new EMR_RECORD { ID = r1, RECORD_CODE = "R" + r1 }, new EMR_RECORD { ID = r2, RECORD_CODE = "R" + r2 },
                new EMR_RECORD_TYPE { ID = t1, RECORD_TYPE_CODE = "RT" + t1, RECORD_TYPE_NAME = "Noi tru" }, new EMR_RECORD_TYPE { ID = t2, RECORD_TYPE_CODE = "RT" + t2, RECORD_TYPE_NAME = "Ngoai tru" },
                new EMR_RECORD_DATA { ID = d1, CREATOR = "u" + d1 }, new EMR_RECORD_DATA { ID = d2, CREATOR = "u" + d2 });
            // One CommonParam serves all three managers, so the single HasException check at the
            // end covers every call below.
            CommonParam param = new CommonParam();
            EmrRecordGetManager records = new EmrRecordGetManager(param);
            EmrRecordTypeGetManager types = new EmrRecordTypeGetManager(param);
            EmrRecordDataGetManager data = new EmrRecordDataGetManager(param);

            Assert.Equal("R" + r1, records.Get<EMR_RECORD>(r1).RECORD_CODE);
            Assert.Equal(r2, records.Get<EMR_RECORD>("R" + r2).ID);
            Assert.Equal(new[] { r1, r2 }, Ids(records.Get<List<EMR_RECORD>>(new List<long> { r1, r2 }), o => o.ID));
            // Lowercase "r" plus the id is expected to match the record code "R" plus the id.
            Assert.Equal(r2, Assert.Single(records.Get<List<EMR_RECORD>>(new EmrRecordFilterQuery { IDs = new List<long> { r1, r2 }, KEY_WORD = "r" + r2 })).ID);

            Assert.Equal("Noi tru", types.Get<EMR_RECORD_TYPE>(t1).RECORD_TYPE_NAME);
            Assert.Equal(t2, types.Get<EMR_RECORD_TYPE>("RT" + t2).ID);
            Assert.Equal(new[] { t1, t2 }, Ids(types.Get<List<EMR_RECORD_TYPE>>(new List<long> { t1, t2 }), o => o.ID));
            // "NGOAI" matches the second type name and not the first, which is "Noi tru".
            Assert.Equal(t2, Assert.Single(types.Get<List<EMR_RECORD_TYPE>>(new EmrRecordTypeFilterQuery { IDs = new List<long> { t1, t2 }, KEY_WORD = "NGOAI" })).ID);

            Assert.Equal("u" + d1, data.Get<EMR_RECORD_DATA>(d1).CREATOR);
            Assert.Equal(new[] { d1, d2 }, Ids(data.Get<List<EMR_RECORD_DATA>>(new List<long> { d1, d2 }), o => o.ID));
            // This filter selects by CREATOR instead of by keyword.
            Assert.Equal(d2, Assert.Single(data.Get<List<EMR_RECORD_DATA>>(new EmrRecordDataFilterQuery { IDs = new List<long> { d1, d2 }, CREATOR = "u" + d2 })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void ConfigsByIdIdsKeyAndFilter()
        {
            long a = Db.NewId(), b = Db.NewId();
            // The two configs differ by KEY and VALUE, and a string argument to Get looks a row up
            // by KEY.
            Db.Insert(new EMR_CONFIG { ID = a, KEY = "K" + a, VALUE = "on" }, new EMR_CONFIG { ID = b, KEY = "K" + b, VALUE = "off" });
            CommonParam param = new CommonParam();
            EmrConfigGetManager manager = new EmrConfigGetManager(param);

            Assert.Equal("on", manager.Get<EMR_CONFIG>(a).VALUE);
            Assert.Equal(b, manager.Get<EMR_CONFIG>("K" + b).ID);
            Assert.Equal(new[] { a, b }, Ids(manager.Get<List<EMR_CONFIG>>(new List<long> { a, b }), o => o.ID));
            // KEY__EXACT is the only filter here, so the whole match depends on the key string.
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_CONFIG>>(new EmrConfigFilterQuery { KEY__EXACT = "K" + b })).ID);
            // "ON" matches the VALUE "on" and not "off", which shows the keyword also searches
            // VALUE.
            Assert.Equal(a, Assert.Single(manager.Get<List<EMR_CONFIG>>(new EmrConfigFilterQuery { IDs = new List<long> { a, b }, KEY_WORD = "ON" })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void DevicesByIdIdsCodeAndFilter()
        {
            long a = Db.NewId(), b = Db.NewId();
            Db.Insert(new EMR_DEVICE { ID = a, DEVICE_CODE = "DV" + a, DEVICE_NAME = "Scanner" }, new EMR_DEVICE { ID = b, DEVICE_CODE = "DV" + b, DEVICE_NAME = "Tablet" });
            CommonParam param = new CommonParam();
            EmrDeviceGetManager manager = new EmrDeviceGetManager(param);

            Assert.Equal("Scanner", manager.Get<EMR_DEVICE>(a).DEVICE_NAME);
            Assert.Equal(b, manager.Get<EMR_DEVICE>("DV" + b).ID);
            Assert.Equal(new[] { a, b }, Ids(manager.Get<List<EMR_DEVICE>>(new List<long> { a, b }), o => o.ID));
            // Lowercase "tab" is expected to find "Tablet" and not "Scanner".
            Assert.Equal(b, Assert.Single(manager.Get<List<EMR_DEVICE>>(new EmrDeviceFilterQuery { IDs = new List<long> { a, b }, KEY_WORD = "tab" })).ID);
            Assert.False(param.HasException);
        }

        [Fact]
        public void ViewerViewRequestApprovalAndRejectStates()
        {
            long t = Db.NewId(), pending = Db.NewId(), approved = Db.NewId(), rejected = Db.NewId();
            // Three viewers of one treatment cover the three states: neither time set, approval
            // time set, and reject time set.
            Db.Insert(Treatment(t, "Pham D"), Viewer(pending, t, "p"), Viewer(approved, t, "a", approval: 20240102000000), Viewer(rejected, t, "r", reject: 20240103000000));
            CommonParam param = new CommonParam();
            EmrViewerGetManager manager = new EmrViewerGetManager(param);
            // Each flag is passed as a nullable bool; null leaves that condition out, so each call
            // below sets exactly one flag.
            System.Func<bool?, bool?, bool?, long[]> find = (request, approval, reject) =>
                Ids(manager.GetView<List<V_EMR_VIEWER>>(new EmrViewerViewFilterQuery { TREATMENT_ID = t, IS_REQUEST = request, IS_APPROVAL = approval, IS_DIS_APPROVAL = reject }), o => o.ID);

            // Pending is the only viewer with neither approval nor reject time set, so it is the
            // only one counted as a request; false returns the other two.
            Assert.Equal(new[] { pending }, find(true, null, null));
            Assert.Equal(new[] { approved, rejected }, find(false, null, null));
            Assert.Equal(new[] { approved }, find(null, true, null));
            // Setting IS_APPROVAL to false returns every viewer without an approval time, which is
            // pending and rejected.
            Assert.Equal(new[] { pending, rejected }, find(null, false, null));
            Assert.Equal(new[] { rejected }, find(null, null, true));
            // IS_DIS_APPROVAL behaves in the same way using the reject time: true gives rejected,
            // false gives pending and approved.
            Assert.Equal(new[] { pending, approved }, find(null, null, false));
            Assert.False(param.HasException);
        }

        [Fact]
        public void WrongArgumentTypeGivesNullAndFactoryBugCode()
        {
            CommonParam param = new CommonParam();
            // All four managers share one CommonParam, so any bug codes from these calls build up
            // in that one object.
            Assert.Null(new EmrViewerGetManager(param).Get<EMR_VIEWER>("V1"));
            Assert.Null(new EmrViewerGetManager(param).GetView<V_EMR_VIEWER>("V1"));
            Assert.Null(new EmrRecordGetManager(param).Get<EMR_RECORD>(1));
            Assert.Null(new EmrConfigGetManager(param).Get<EMR_CONFIG>(1));
            // Each of the four calls is expected to return null and add one bug code, in call
            // order, while HasException stays false.
            Assert.Equal(new[] { "CREATE_BEHAVIOR_FACTORY_ERR", "CommonData__GetTreatmentBO__InvalidDataInput", "O4B3", "INVALID_WRONG_INPUT" }, param.BugCodes);
            Assert.False(param.HasException);
        }
    }
}
