// Stand-in for the shipped build's hidden-string table. It decodes nothing: each call returns a
// token made from the number, such as "{52752}", that ordinary data does not contain.
namespace CmD6QmcsgiPn76lhP6
{
    internal static class LSH1IvEDia2sKbWgPr
    {
        internal static string ySdEOnZ47(int p_intIndex)
        {
            return "{" + p_intIndex + "}";
        }
    }
}
