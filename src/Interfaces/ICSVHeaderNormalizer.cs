namespace com.evrivo.lib.parsers.csv.Interfaces
{
    /// <summary>
    /// A header normalised to null or empty drops that column from results.
    /// </summary>
    public interface ICSVHeaderNormalizer
    {
        /// <param name="value">Header e.g : (txt) Label headers > (std) labelHeaders</param>
        string Normalizer(string value);
    }
}
