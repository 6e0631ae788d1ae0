/*
 * Emits an opening or closing parenthesis for a SqlGroupType so that runs of filter items can be
 * bracketed. Any other value yields an empty string, and Copy duplicates only the group type.
 */
namespace TorraVex
{
    class SqlGroupItem : ISqlDataItemClass
    {
        public SqlGroupType Group;

        public string ItemValueToString()
        {
            switch (Group)
            {
                case SqlGroupType.BeginGroup:
                    return "(";
                case SqlGroupType.EndGroup:
                    return ")";
                default:
                    return "";
            }
        }

        public ISqlDataItemClass Copy()
        {
            SqlGroupItem q = new SqlGroupItem();
            q.Group = Group;
            return q;
        }
    }
}
