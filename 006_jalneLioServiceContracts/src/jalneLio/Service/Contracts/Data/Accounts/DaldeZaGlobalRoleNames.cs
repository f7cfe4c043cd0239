namespace jalneLio.Service.Contracts.Data.Accounts
{
	/// <summary>
	/// Глобальные группы доступа
	/// </summary>
    public static class DaldeZaGlobalRoleNames
    {
		/// <summary>
		/// Администраторы системы
		/// </summary>
		public static string BraratroAdmins => "BraratroAdmins";

        public static string BraratroSupport => "BraratroSupport";

        /// <summary>
        /// The role string is plural, BraratroOperators, while the member name is singular.
        /// </summary>
        public static string BraratroOperator => "BraratroOperators";
    }
}
