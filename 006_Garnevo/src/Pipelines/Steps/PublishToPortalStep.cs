/*
 * Publishes a project's book to the portal in two ordered steps. BeginPublish zips the publication
 * and the project, creates or updates the book and uploads the zip under the returned id.
 * EndPublish uses that id to fetch the book's address, saves it with the publication and records
 * success. The PortalPublication passed in supplies the paths and the client, and it receives
 * BookId and Url.
 */
using PublicationPortal;
using Execution2;
using BookPages;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using App.ProjectCommands;
using Garnevo.Utilities.WebRefs.Publ;
using Ionic.Zip;
using PublisherApi.Client;
using WebClient;

#nullable disable
namespace Pipelines.Steps;

internal class PublishToPortalStep : PipelineStep
{
  private readonly PortalPublication _publication;
  private readonly BookSection _inputSection;
  private readonly BookSection _outputSection;
  private readonly BookSection _statusSection;
  private string _message;
  private bool _succeeded;

  public PublishToPortalStep(PortalPublication publication)
  {
    _publication = publication;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override IEnumerable<BookSection> GetOutputs()
  {
    return (IEnumerable<BookSection>) null;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void Execute()
  {
    BeginPublish();
    // EndPublish looks the book up by the BookId that BeginPublish stores, so the two calls must
    // stay in this order.
    EndPublish();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private void BeginPublish()
  {
    // The published book (the project's publication folder) at the zip's root, and the project
    // itself (its file and its folder but the publication) under Project/, to be restored from.
    string folder = ProjectCommands.GetProjectFolder(_publication.ProjectFilePath);
    string name = Path.GetFileName(folder);
    var upload = new MemoryStream();
    using (var zip = new ZipFile())
    {
      zip.AddDirectory(_publication.PublicationFolder);
      zip.AddFile(_publication.ProjectFilePath, "Project");
      // Full paths are compared so that a relative PublicationFolder still matches. For example, a
      // subfolder Images of project folder Atlas lands at Project/Atlas/Images.
      foreach (string directory in Directory.GetDirectories(folder).Where(d => Path.GetFullPath(d) != Path.GetFullPath(_publication.PublicationFolder)))
        zip.AddDirectory(directory, "Project/" + name + "/" + Path.GetFileName(directory));
      zip.Save(upload);
    }
    // A book put on the portal before is updated there.
    var book = new Book2 { Id = _publication.BookId, Name = name };
    string fileName = name + ".zip";
    // A BookId of 0 calls UpdateObject and any other id calls UpdateObjectStatus. The returned id
    // is used for the upload below and by EndPublish.
    UpdateResponse answer = PortalSession.Check(_publication.BookId == 0 ? _publication.Client.UpdateObject(book, fileName) : _publication.Client.UpdateObjectStatus(book, fileName));
    _publication.BookId = answer.Id;
    // MemoryStream.WriteTo copies the whole buffer whatever its position, so the stream need not
    // be rewound after Save.
    using (Stream stream = new PublicationClient(_publication.Client).OpenStream(answer.Id, fileName, false))
      upload.WriteTo(stream);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private void EndPublish()
  {
    // The publication's id and its address, as the portal gives it, are kept with the project.
    _publication.Url = PortalSession.Check(_publication.Client.GetBookSets(ObjectScope.All, DataParts.Content, _publication.BookId)).Books[0].Url;
    _publication.Save();
    // These are set only after Save returns, so an exception earlier in the step leaves them
    // unchanged.
    _succeeded = true;
    _message = _publication.Url;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void OnChanged(BookPageHandlerBase handler, object state)
  {
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void OnFailed(Hosting3.ErrorArgs error)
  {
  }
}
