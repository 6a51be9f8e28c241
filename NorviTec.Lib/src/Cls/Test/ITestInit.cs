namespace NorviTec.Cls.Test
{
    public interface ITestInit
    {
        /// <summary>
        /// Builds a complete DataForm with its pages and items, as DorlevioGlobalGarant does.
        /// </summary>
        DataForm InitTest();
    }
}
