namespace Exchange
{
    public static class Constants
    {
        /// <summary>
        /// The name of the V3 connection. A deployment maps it in its config file; without such an
        /// entry EF's default connection factory serves it.
        /// </summary>
        public const string ConnectionStringV3 = "DatabaseV3";
    }
}
