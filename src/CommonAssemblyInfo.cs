namespace Rebar_SelectParameters
{
    class CommonAssemblyInfo
    {
        public static string Number { get { return number; } set { number = value; } }
        static string number = "2.0.0.0";
    }
}
