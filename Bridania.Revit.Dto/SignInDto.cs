namespace Bridania.Revit.Dto
{
    public sealed class SignInDto
    {
        /// <summary>
        /// The debtor number is kept as text, so any leading zeros survive.
        /// </summary>
        public string DebtorNumber { get; set; }
        /// <summary>
        /// <para>For a debtor and user to be unique there has to be more than one.</para> 
        /// <para>(A debtor should also have at least one user.)</para>
        /// <para>Users have a sequencenumber property. 
        /// (so had webshop accounts, !no foreign key constraint is used for referential integrity! )</para>
        /// </summary>

        public int SequenceNumber { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// RememberMe defaults to false when omitted.
        /// </summary>
        public bool RememberMe { get; set; }
    }
}
