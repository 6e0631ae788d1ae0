// Replacement for System.Data.SqlServerCe.SqlCeParameter (stubs/SqlServerCe): what BaseDataManager.GetParameter
// returns. Only the stored-procedure calls fill parameters, and SQL CE (and this replacement) run no stored
// procedures, so it only holds its values.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeParameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }
}
