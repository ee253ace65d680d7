namespace IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery
{
    /// <summary>The extra parameters of a business-layer query, as the text they were written to (empty for none).</summary>
    public class QueryParamDeserialize
    {
        public QueryParamDeserialize(string text)
        {
            Text = text ?? string.Empty;
        }

        /// <summary>The parameters' text.</summary>
        public string Text { get; private set; }
    }
}
