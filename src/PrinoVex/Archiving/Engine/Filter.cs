namespace PrinoVex.Archiving.Engine
{
    /// <summary>
    /// One condition for DataAccessLayer.prepareFilter: field, comparison and value.
    /// </summary>
    public class Filter
    {
        public string FieldName;
        public object Value;
        public Operator Operator;
    }

    public enum Operator
    {
        EQUALTO,
        GREATERTHAN,
        GREATERTHANEQUALTO,
        LESSTHAN,
        LESSTHANEQUALTO,
        NOTEQUALTO
    }
}
