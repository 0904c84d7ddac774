using System;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// Reads and rewrites assembly attributes by matching plain text line by line, without parsing
    /// C#.
    /// </summary>
    public class AssemblyInfoAnalyzer
    {
    	public const string AssemblyVersionToken = "AssemblyVersion";
    	private const string OpenBracket = "(";
    	private const string CloseBracket = ")";
    	private const string TokenTemplate = "[assembly: {0}({1})]";
        private readonly string m_AssemblyInfoFullPath;

        public AssemblyInfoAnalyzer(string assemblyInfoFullPath)
        {
        	m_AssemblyInfoFullPath = assemblyInfoFullPath;
        }

        public string GetTokenContent(string tokenToSearch)
        {
			using (StreamReader sr = new StreamReader(m_AssemblyInfoFullPath))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
				{
					// The match is a substring test, so an attribute such as AssemblyFileVersion
					// containing the token can match first. Lines commented out with "//" are skipped.
					if (line.Contains(tokenToSearch) && !line.TrimStart().StartsWith("//"))
					{
						string[] inFirstSplit = line.Split(new []{OpenBracket}, StringSplitOptions.None);

						string[] inSecondSplit = inFirstSplit[1].Split(new[] { CloseBracket }, StringSplitOptions.None);

						return inSecondSplit[0];
					}
				}
			}
			throw new Exception(string.Format("Assembly info at '{0}' doesn't contain token '{1}'.",
				m_AssemblyInfoFullPath, tokenToSearch));
        }

        /// <summary>
        /// Replaces the argument on every line that contains the token. If no line does, a new
        /// attribute line is appended. The whole file is then rewritten as UTF-8.
        /// </summary>
        public void AddToken(string tokenToAdd, string tokenContent)
        {
			StringBuilder b = new StringBuilder();
			bool found = false;
			using (StreamReader sr = new StreamReader(m_AssemblyInfoFullPath))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
				{
					if(!line.Contains(tokenToAdd))
					{
						b.AppendLine(line);
						continue;
					}
					
					string[] inFirstSplit = line.Split(new[] { OpenBracket }, StringSplitOptions.None);
					string[] inSecondSplit = inFirstSplit[1].Split(new[] { CloseBracket }, StringSplitOptions.None);
					
					b.Append(inFirstSplit[0] + OpenBracket);
					b.Append(tokenContent);
					// The closing bracket plus whatever follows it (for example "]") is preserved.
					// A line without ")" throws here.
					b.AppendLine(CloseBracket + inSecondSplit[1]);
					found = true;
				}
				if(!found)
				{
					b.AppendLine(string.Format(TokenTemplate, tokenToAdd, tokenContent));
				}
			}

	        // The reader is closed before the file is opened for writing, because the same path is
	        // overwritten.
	        using (StreamWriter writer = new StreamWriter(m_AssemblyInfoFullPath, false, Encoding.UTF8))
	        {
				writer.Write(b.ToString());
	        }
		}
	}
}
