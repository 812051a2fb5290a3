namespace LorsaTra
{
    /// <summary>
    /// 登录产品（MainAccountInfo.LoginProduct）。0 为普通交易终端。
    /// </summary>
    public enum LoginProductEnum
    {
        InitiativeClose = 1,
        Web = 2,
    }
}
