/*
 * Pairs a KN message type with its untyped payload object.
 */
using LorsaTra.Trade.KNMessage;

namespace ZalnoVan

{
    internal class BufferData

    {

        public KNApiEnumMsgType msgID;

        public object data;

    }

}
