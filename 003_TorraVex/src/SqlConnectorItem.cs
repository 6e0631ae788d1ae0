/*
 * Turns a SqlLogicConnector into the text placed between filter conditions. And gives " AND ", Or
 * gives " OR ", and any other value gives an empty string. Copy returns a new item with the same
 * connector.
 */
namespace TorraVex
{
    class SqlConnectorItem : ISqlDataItemClass
    {
        public SqlLogicConnector Connector;

        public string ItemValueToString()
        {
            switch (Connector)
            {
                case SqlLogicConnector.And:
                    return " AND ";
                case SqlLogicConnector.Or:
                    return " OR ";
                default:
                    return "";
            }
        }

        public ISqlDataItemClass Copy()
        {
            SqlConnectorItem q = new SqlConnectorItem();
            q.Connector = Connector;
            return q;
        }

    }
}
