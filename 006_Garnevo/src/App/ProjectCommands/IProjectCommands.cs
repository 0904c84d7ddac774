/*
 * Commands on a project: create, open and save it, import a source, run HTML, portal, executable
 * and Mac publishing, set an FTP connection, preview a PDF, apply a font template, set read-only,
 * remove or refresh pages, and run an action with a description through RunOnUi. GetOperations
 * exposes an IOperationHost.
 */
using System;
using System.Collections.Generic;
using Garnevo.Publisher2.Data.Model.Schemas.Types;

namespace App.ProjectCommands
{
internal interface IProjectCommands
{
	App.Operations.IOperationHost GetOperations { get; }
	void CreateProject(Garnevo.Publisher2.Projects.ProjectBase.ProjectType projectType, bool openAfterCreate);
	void RunCommand(string command, object parameter = null);
	void SaveProject(string projectFilePath);
	void OpenProject(string projectFilePath);
	/// <summary>
	/// initializer is optional here but has to be passed to RunAction, ApplyAction and
	/// PublishToMac.
	/// </summary>
	void Import(PublicationSources.PublicationSourceBase importInfo, object initializer = null);
	void RunAction(Publishing.Html.HtmlPublicationInfo publicationInfo, object initializer);
	void SetOptions(PublicationPortal.PortalPublication publication);
	void ApplyAction(ExecutablePublishing.ExePublicationInfo publicationInfo, object initializer);
	void PublishToMac(MacPublicationModels.MacPublication publicationInfo, object initializer);
	void ConfigureExport(FtpConfiguration.FtpServerConnectionInfo connectionInfo);
	void PreviewPdf(string path);
	void ApplyTemplate(Fonts.Metadata.SwfFontInfo fontInfo);
	void SetReadOnly(bool readOnly);
	void RemovePages(BookPage[] pages);
	void RefreshPages(IEnumerable<BookPage> affectedPages);
	void RunOnUi(System.Action action, string description);
}
}
