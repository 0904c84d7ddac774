/*
 * Removes given characters from a string, at both ends or only the end.
 */
namespace TextSplitting
{
    public interface IStringTrimmer
    {
        string TrimCharacters(string value, char[] characters);
        string TrimEndCharacters(string value, char[] characters);
    }
}
