/*
 * Carries a batch number, a RAN and a free comment for a tested unit; Valid requires the first
 * two, and Reset empties all three.
 */
namespace ST630
{
    /// <summary>
    /// UnitReturnInfo is used to transmit information back to the workshop after finished testing
    /// </summary>
    class UnitReturnInfo
    {
        // Fields
        private string batch_number = "";
        private string ran = "";
        private string comment = "";

        #region Constructors
        public UnitReturnInfo()
        { }

        /// <summary>
        /// Values are stored as given, so a null batch number or RAN makes Valid false.
        /// </summary>
        public UnitReturnInfo( string batch_number, string RAN, string comment )
        {
            this.batch_number = batch_number;
            this.ran = RAN;
            this.comment = comment;
        }
        #endregion Constructors

        #region Properties
        public string BatchNumber
        {
            get { return batch_number; }
            set { batch_number = value; }
        }

        public string RAN
        {
            get { return ran; }
            set { ran = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public bool Valid
        {
            // The comment is optional; an empty or null batch number or RAN makes the info
            // invalid.
            get { return batch_number != null && batch_number.Length > 0 && ran != null && ran.Length > 0; }
        }

        public void Reset()
        {
            batch_number = "";
            // Goes through the RAN property, whose setter only assigns ran.
            RAN = "";
            comment = "";
        }
        #endregion Properties
    }
}
