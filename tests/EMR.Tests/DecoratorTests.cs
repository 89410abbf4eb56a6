/*
 * Checks the static decorators that stamp audit fields on an entity, with no database involved. A
 * new record gets creator, modifier, app names, active and delete flags and group code. A later
 * modifier stamp leaves the creator alone. DenyUpdateDecorator gives, per entity type, the columns
 * an update may not change.
 */
using EMR.EFMODEL.DataModels;
using EMR.EFMODEL.Decorator;
using Xunit;

namespace EMR.Tests
{
    public class DecoratorTests
    {
        [Fact]
        public void DecoratorsSetAuditFields()
        {
            EMR_RECORD record = new EMR_RECORD { RECORD_CODE = "R1" };
            // After these calls MODIFIER is expected to equal the creator name as well.
            CreatorDecorator.Set(record, "alice");
            AppCreatorDecorator.Set(record);
            IsActiveDecorator.Set(record);
            IsDeleteDecorator.Set(record);
            GroupCodeDecorator.Set(record, "G1");
            DummyDecorator.Set(record);
            Assert.Equal("alice", record.CREATOR);
            Assert.Equal("alice", record.MODIFIER);
            Assert.Equal("EMR", record.APP_CREATOR);
            Assert.Equal("EMR", record.APP_MODIFIER);
            Assert.Equal((short)1, record.IS_ACTIVE);
            Assert.Equal((short)0, record.IS_DELETE);
            Assert.Equal("G1", record.GROUP_CODE);
            // RECORD_CODE is expected to end up empty here, while FLOW_CODE in the next test keeps
            // its value.
            Assert.Equal("", record.RECORD_CODE);

            ModifierDecorator.Set(record, "bob");
            AppModifierDecorator.Set(record);
            Assert.Equal("bob", record.MODIFIER);
            // The later modifier stamp changes MODIFIER only, and CREATOR stays as first set.
            Assert.Equal("alice", record.CREATOR);
            Assert.Contains("VIR_PATH", DenyUpdateDecorator.Get<EMR_DOCUMENT_GROUP>());
            // For EMR_TREATMENT the list is exactly these three names, in this order.
            Assert.Equal(new[] { "CREATOR", "APP_CREATOR", "CREATE_TIME" }, DenyUpdateDecorator.Get<EMR_TREATMENT>());
        }

        [Fact]
        public void DecoratorsKeepWhatTheyMustNotTouch()
        {
            EMR_FLOW flow = new EMR_FLOW { CREATOR = "alice", MODIFIER = "alice", IS_ACTIVE = 0, FLOW_CODE = "F1" };
            // A blank name is expected to leave both CREATOR and MODIFIER as they were, and
            // IsActiveDecorator keeps an existing 0.
            CreatorDecorator.Set(flow, " ");
            IsActiveDecorator.Set(flow);
            DummyDecorator.Set(flow);
            Assert.Equal("alice", flow.CREATOR);
            Assert.Equal("alice", flow.MODIFIER);
            Assert.Equal((short)0, flow.IS_ACTIVE);
            Assert.Equal("F1", flow.FLOW_CODE);
            // A type with no deny list gives null, not an empty list.
            Assert.Null(DenyUpdateDecorator.Get<EMR_ATTACHMENT>());
        }
    }
}
