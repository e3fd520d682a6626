namespace Bridania.Revit.Dto
{
    public sealed class ResultStatus
    {
        public ResultStatusFlag Status { get; set; }
        /// <summary>
        /// StatusCode is nullable, so a result can carry no status code apart from Status.
        /// </summary>
        public int? StatusCode { get; set; }
        public string Message { get; set; }
        public string ExceptionMessage { get; set; }
        public string WarningMessage { get; set; }
        /// <summary>
        /// Id of an object, like an id of a record after inserting a new record.
        /// </summary>
        public object ObjectId { get; set; }
    }
}
