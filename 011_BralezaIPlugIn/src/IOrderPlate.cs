/*
 * Declares the order-plate plugin: other plugins call these overloads to fill the plate from an
 * instrument with its direction, price, offset, hedge or volume, to move focus, or to send an
 * order.
 */
namespace BralezaIPlugIn
{
    /// <summary>
    /// 下单板插件：行情和持仓插件经回调填写下单板、从下单板下单
    /// </summary>
    public interface IOrderPlate : IPlugIn
    {
        void SetOrderPlate(string instrument, char direction, char sourceDirection, char priceFlag, char source);

        void SetOrderPlate(string instrument, string combHedgeFlag, char offsetFlag, char direction, int volum, char source);

        void SetOrderFocus(string focusType);

        void ReqNormalOrderInsertToOrderPlate(string instrument, char direction, char priceFlag, string offsetFlag);

        void ReqNormalOrderInsertToOrderPlate(string instrument, char direction);
    }
}
