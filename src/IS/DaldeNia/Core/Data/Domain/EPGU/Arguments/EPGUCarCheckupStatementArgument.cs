namespace IS.DaldeNia.Core.Data.Domain.EPGU.Arguments
{
    /// <summary>An EPGU check-up statement as an argument of the EPGU printouts and answers.</summary>
    public class EPGUCarCheckupStatementArgument
    {
        /// <summary>The statement.</summary>
        public readonly EPGUCarCheckupStatement statement;

        /// <summary>Wraps the statement.</summary>
        public EPGUCarCheckupStatementArgument(EPGUCarCheckupStatement statement)
        {
            this.statement = statement;
        }
    }
}
