namespace Garnevo.Publisher2.Data.Model.Schemas.Types.PageContent
{
    /// <summary>
    /// Thrown by the trial check of PageElement (the base of every page item) when a trial book has
    /// more pages than the trial allows.
    /// </summary>
    internal class ContentItemBaseTrialCrackedException374 : System.ApplicationException, ___codefort.IExceptionType
    {
        public string Type
        {
            get { return ___codefort.StringDecoder.qfy(GetType().Name); }
        }
    }
}

namespace Garnevo.Publisher2.Data.Model.Schemas.Types.StyleObjects
{
    /// <summary>
    /// Thrown by the trial check of DataSchemaChecker when a trial book has more pages than the trial
    /// allows.
    /// </summary>
    internal class StylesTreeTrialCrackedException447 : System.ApplicationException, ___codefort.IExceptionType
    {
        public string Type
        {
            get { return ___codefort.StringDecoder.qfy(GetType().Name); }
        }
    }
}
