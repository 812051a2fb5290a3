/*
 * Exercises the KN action queue against the local server shared by the "KnServer" collection.
 * Businesses are named by dotted strings and enqueued with optional typed parameters. Each answer
 * comes back through a Receiver as error text, a DataTable and the request ID. Receiver.Next
 * blocks until the next reply, so each enqueue is paired in order with a read. One fact uses the
 * synchronous PostHttpMessage path instead.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using KN_ActionQueue;
using KN_Common;
using Xunit;

namespace Tests.KN
{
    /// <summary>
    /// All facts in the collection share one KnServerFixture. They therefore run against a single
    /// server and database that other facts may already have written to.
    /// </summary>
    [Collection("KnServer")]
    public class KnQueueTests
    {
        [Fact]
        public void EnqueuedBusinessesComeBackAsRowsInOrder()
        {
            Receiver receiver = new Receiver();
            // The type map and values may both be null for a business without parameters. Request
            // IDs 2 and 3 tag the replies so their order can be checked.
            Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.SelectExchange", null, null, receiver, SqlExModule.SELECT, 2);
            Kn_QueueCore.EnqueueSingle("Kn_Product.SelectExchange", new Dictionary<string, System.Type> { { "ExchangeID", typeof(string) } },
                new Dictionary<string, string> { { "ExchangeID", "SHFE" } }, receiver, SqlExModule.SELECT, 3);

            Receiver.Reply exchanges = receiver.Next();
            Receiver.Reply products = receiver.Next();
            Assert.Equal(new[] { 2, 3 }, new[] { exchanges.RequestID, products.RequestID });
            Assert.Equal("", exchanges.Error);
            Assert.Contains("SHFE", exchanges.Data.Rows.Cast<DataRow>().Select(r => r["ExchangeID"].ToString()));
            // The SHFE products come back as cu, then rb.
            Assert.Equal(new[] { "cu", "rb" }, products.Data.Rows.Cast<DataRow>().Select(r => r["ProductID"].ToString()).ToArray());
        }

        [Fact]
        public void InsertRightThenDetailRowsAreLinked()
        {
            Receiver receiver = new Receiver();
            // The detail rows are enqueued right after the right, without waiting for its reply,
            // and carry no TimeRightID. The later SelectDetail by the new right's ID still finds
            // them, so the link comes from the right inserted just before.
            Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.InsertRight", null, new Dictionary<string, string>
                { { "SubAccount", "S003" }, { "ArrivalTime", "1430" }, { "ProductIDs", "cu;rb" }, { "ForbidOpen", "1" }, { "ForbidEndTime", "1500" } },
                receiver, SqlExModule.DELETE, 0);
            // Only four keys get a type. AdjustPosition and ResultParam are sent as text with no
            // type entry.
            Dictionary<string, System.Type> types = new Dictionary<string, System.Type>
                { { "PreFundRiskParamID", typeof(int) }, { "BeginValue", typeof(double) }, { "EndValue", typeof(double) }, { "ParamValue", typeof(double) } };
            Kn_QueueCore.EnqueueBatch("Kn_SubTimeRight.InsertRightDetail", types, new List<Dictionary<string, string>>
            {
                new Dictionary<string, string> { { "PreFundRiskParamID", "1" }, { "BeginValue", "0.5" }, { "EndValue", "0.8" }, { "AdjustPosition", "2" }, { "ResultParam", "0" }, { "ParamValue", "0.4" } },
                new Dictionary<string, string> { { "PreFundRiskParamID", "1" }, { "BeginValue", "0.8" }, { "EndValue", "1" }, { "AdjustPosition", "1" }, { "ResultParam", "0" }, { "ParamValue", "0" } }
            }, receiver, SqlExModule.DELETE, 1);
            // There is one reply for the single insert and one for the batch, and both carry an
            // empty error.
            Assert.Equal("", receiver.Next().Error);
            Assert.Equal("", receiver.Next().Error);

            Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.Select", null, null, receiver, SqlExModule.SELECT, 2);
            // The new right is picked out by sub-account S003 to read the TimeRightID the server
            // gave it.
            DataRow right = receiver.Next().Data.Rows.Cast<DataRow>().Single(r => r["SubAccount"].ToString() == "S003");
            Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.SelectDetail", new Dictionary<string, System.Type> { { "TimeRightID", typeof(int) } },
                new Dictionary<string, string> { { "TimeRightID", right["TimeRightID"].ToString() } }, receiver, SqlExModule.SELECT, 3);
            DataTable details = receiver.Next().Data;
            // The details come back in insert order: AdjustPosition 2, then 1.
            Assert.Equal(new[] { "2", "1" }, details.Rows.Cast<DataRow>().Select(r => r["AdjustPosition"].ToString()).ToArray());
        }

        [Fact]
        public void PostHttpMessageAnswersSynchronously()
        {
            string errorMsg = null;
            // No receiver is involved. The call returns the table and sets errorMsg, which is
            // empty on success.
            DataTable dt = Kn_DataExApi.PostHttpMessage("Kn_SubAccount.Select", new Dictionary<string, string> { { "FundAccount", "F001" } }, 1, ref errorMsg);
            Assert.Equal("", errorMsg);
            Assert.Equal(new[] { "S001", "S002" }, dt.Rows.Cast<DataRow>().Select(r => r["SubAccount"].ToString()).ToArray());
        }

        [Fact]
        public void UnknownBusinessGivesTheServersErrorToTheReceiver()
        {
            Receiver receiver = new Receiver();
            // An unknown business still yields a reply under its request ID. The reply has the
            // business name in the error and no table.
            Kn_QueueCore.EnqueueSingle("Kn_Nothing.Select", null, null, receiver, SqlExModule.Select, 7);
            Receiver.Reply reply = receiver.Next();
            Assert.Equal(7, reply.RequestID);
            Assert.Contains("Kn_Nothing.Select", reply.Error);
            Assert.Null(reply.Data);
        }
    }
}
