namespace IS.DaldeNia.Platform.BLL.Param
{
    /// <summary>
    /// The checks a business-layer save or delete makes before it acts: the common ones (the
    /// record belongs to the user's inspectorate).
    /// </summary>
    public class BaseParamValidate
    {
        /// <summary>Whether the record of the inspectorate may be changed by the signed-in user.</summary>
        public virtual bool IsOwnInspectorate(long? inspectorateId)
        {
            return inspectorateId == null || inspectorateId == DAL.Common.Current.Inspectorate_Id;
        }
    }
}
