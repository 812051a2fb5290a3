namespace BrariRia
{
    public partial class CusPosition
    {
    }
}
