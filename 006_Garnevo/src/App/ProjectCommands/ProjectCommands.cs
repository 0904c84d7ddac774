using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using ___codefort;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using ProjectType = Garnevo.Publisher2.Projects.ProjectBase.ProjectType;

namespace App.ProjectCommands
{
    /// <summary>
    /// The commands of a project window on its project. A project is its file (the header, the
    /// "ProjectInfo" node) and, in the folder of its name beside it, its book's data and files. The
    /// open project is registered as AppState.
    /// </summary>
    internal partial class ProjectCommands : IProjectCommands, App.DataSessions.IDataSession
    {
        private static readonly string[] FolderNames = { "Data", "Publication", "Search", "Scripts", "Resources", "Images", "Vector", "Pages", "Text", "Labels", "Masks", "Auxiliary" };

        /// <summary>
        /// The file the commands work on: the open project's, or the one a new project is made at.
        /// </summary>
        public string ProjectFilePath { get; set; }

        /// <summary>
        /// The open project, or null.
        /// </summary>
        public AppState Project { get; private set; }

        public event EventHandler ProjectChanged;

        public event EventHandler ProjectSaved;

        /// <summary>
        /// Takes the progress of a save.
        /// </summary>
        public ProgressWorkerBase Reporter { get; set; } = new ProgressReporter();

        /// <summary>
        /// Opens a page in the user's browser (a previewed PDF).
        /// </summary>
        public Action<Uri> ShowInBrowser { get; set; } = address => PublicationPreview.Link.FromURL(address).OpenInTheBrowser();

        /// <summary>
        /// The folder the open project was last published to, kept in its project file; at first the
        /// project's Publication folder.
        /// </summary>
        public string PublicationFolder
        {
            get { return string.IsNullOrEmpty(header.PublicationFolder) ? DefaultPublicationFolder : header.PublicationFolder; }
        }

        private string DefaultPublicationFolder
        {
            get { return Path.Combine(GetProjectFolder(Project.FilePath), FolderNames[1]); }
        }

        /// <summary>
        /// The open project's file header.
        /// </summary>
        private ProjectFileHeader header;

        /// <summary>
        /// The editing session of the open project; disposing it closes the project.
        /// </summary>
        public Collections5.IEditorSession Data
        {
            get { return Project; }
        }

        public void Dispose()
        {
            CloseProject();
        }

        /// <summary>
        /// Makes a book of the type at ProjectFilePath and saves it; the project is opened when asked.
        /// </summary>
        public void CreateProject(ProjectType projectType, bool openAfterCreate)
        {
            string path = ProjectFilePath;
            Book book = CreateBook(path);
            book.ApplyProjectType(projectType);
            Save(book, path, Reporter, new ProjectFileHeader { ProjectType = projectType });
            book.Dispose();
            if (openAfterCreate)
                OpenProject(path);
        }

        public void RunCommand(string command, object parameter = null)
        {
            throw new NotSupportedException(command);
        }

        /// <summary>
        /// Saves the open project to the file; another file than its own is a Save As: the project's
        /// folder is copied there first and the project goes on from the new file.
        /// </summary>
        public void SaveProject(string projectFilePath)
        {
            Book book = Project.Book;
            if (!string.Equals(Path.GetFullPath(projectFilePath), Path.GetFullPath(Project.FilePath), StringComparison.OrdinalIgnoreCase))
            {
                CopyFolder(GetProjectFolder(Project.FilePath), GetProjectFolder(projectFilePath));
                book.Initialize(CreatePageUpdate(projectFilePath), book.DownloadFileFactory, new BooleanDataProperty());
                Project.FilePath = ProjectFilePath = projectFilePath;
            }
            Save(book, projectFilePath, Reporter, header);
            SaveShop(Project, projectFilePath);
            Project.HasUnsavedChanges = false;
            ProjectSaved?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the project file: reads its header and its book with the book's stored pages, and
        /// registers it as the open project. Throws when the file is missing or damaged.
        /// </summary>
        public void OpenProject(string projectFilePath)
        {
            if (!File.Exists(projectFilePath))
                throw new FileNotFoundException(projectFilePath, projectFilePath);
            ProjectFileHeader loaded = XmlStore.Load<ProjectFileHeader>(projectFilePath, null);

            CloseProject();
            header = loaded;
            Book book = CreateBook(projectFilePath);
            ProjectFilePath = projectFilePath;
            Project = new AppState { FilePath = projectFilePath, Book = book, Type = loaded.ProjectType };
            // The pages read the open project's book while they load.
            ServiceLocator.Register(Project);
            try
            {
                book.LoadSettings();
                book.LoadBookPages();
                LoadShop(Project);
            }
            catch
            {
                CloseProject();
                throw;
            }
            book.PropertyChanged += OnBookChanged;
            book.ContentChanged += OnBookChanged;
            book.PagesChanged += OnPagesChanged;
            foreach (BookPage page in book.Pages)
                page.PropertyChanged += OnBookChanged;
        }

        /// <summary>
        /// Lets the open project go (its changes are not saved here).
        /// </summary>
        public void CloseProject()
        {
            if (Project == null)
                return;
            ServiceLocator.Unregister<AppState>();
            Project.Book.Dispose();
            Project = null;
        }

        /// <summary>
        /// Imports the source's files into the open book as pages (ImportOperation); past its page
        /// cap the import stops with its error.
        /// </summary>
        public void Import(PublicationSources.PublicationSourceBase importInfo, object initializer = null)
        {
            var info = new ImportInfo();
            info.SourceFiles.AddRange(((FileSources2.SourceFileCatalog)importInfo).SourceFiles.Select(file => file.FullName));
            new OperationRunner(new ImportOperation(Project, info)).Run();
        }

        /// <summary>
        /// Packs the project's file and its folder into a project archive (.p2bpa), which the start
        /// page unpacks and opens again.
        /// </summary>
        public void ExportProject(string archivePath)
        {
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddFile(ProjectFilePath, string.Empty);
                zip.AddDirectory(GetProjectFolder(ProjectFilePath), Path.GetFileNameWithoutExtension(ProjectFilePath));
                zip.Save(archivePath);
            }
        }

        /// <summary>
        /// Publishes the open project to HTML5 in the folder given (the initializer; else its
        /// publication folder), its progress told to the Reporter. The folder is kept as the
        /// project's publication folder, and the preview looks there.
        /// </summary>
        public void RunAction(Publishing.Html.HtmlPublicationInfo publicationInfo, object initializer)
        {
            string folder = Path.GetFullPath(initializer as string ?? PublicationFolder);
            Run(new PublicationTask(Project, new PublicationInfoData { OutputFolder = folder, Html = publicationInfo }));
            PublicationPreview.ApplicationSessionContext.Instance.ProjectSessionContext.OutputFolderPath = folder;
            header.PublicationFolder = folder == DefaultPublicationFolder ? null : folder;
            XmlStore.Save(header, Project.FilePath, null);
        }

        /// <summary>
        /// Puts the open project's published book (its publication folder) on the portal with its
        /// client; the publication then holds its portal id and address, which are kept with the
        /// project.
        /// </summary>
        public void SetOptions(PublicationPortal.PortalPublication publication)
        {
            publication.PublicationFolder = GetPublishedFolder();
            publication.ProjectFilePath = ProjectFilePath;
            new Pipelines.Steps.PublishToPortalStep(publication).Run();
        }

        /// <summary>
        /// The project's publication folder; the project is published there first when it was not.
        /// </summary>
        private string GetPublishedFolder()
        {
            string source = PublicationFolder;
            if (!File.Exists(Path.Combine(source, "Html5", "index.html")))
                RunAction(new Publishing.Html.HtmlPublicationInfo(null, false), source);
            return source;
        }

        /// <summary>
        /// Writes the offline package (named by ExeFileName) into the folder given (the initializer;
        /// else the project's folder) from the files published to the project's publication folder;
        /// the project is published there first when it was not.
        /// </summary>
        public void ApplyAction(ExecutablePublishing.ExePublicationInfo publicationInfo, object initializer)
        {
            string source = GetPublishedFolder();
            string packagePath = Path.Combine(initializer as string ?? GetProjectFolder(Project.FilePath), string.IsNullOrEmpty(publicationInfo.ExeFileName) ? Project.Name : publicationInfo.ExeFileName);
            Run(new SfxProgressTask(Project, new PublicationInfo { OutputFolder = source, PackagePath = packagePath, MakeSfx = publicationInfo.MakeSfx, PackToZip = publicationInfo.PackToZip }));
        }

        public void PublishToMac(MacPublicationModels.MacPublication publicationInfo, object initializer)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The FTP sync: the server's folder named by the connection is made to hold the open
        /// project's published files (its publication folder, published first when it was not): new
        /// and changed files are sent, what the server has beyond them is removed. The Reporter hears the percentage sent; a failure
        /// throws its error.
        /// </summary>
        public void ConfigureExport(FtpConfiguration.FtpServerConnectionInfo connectionInfo)
        {
            var settings = new FtpPublishing.FtpPublicationSettings(true) { HostName = connectionInfo.Host, Port = connectionInfo.Port, PassiveMode = connectionInfo.PassiveMode };
            if (!connectionInfo.AnonymousLogin)
            {
                settings.UserName = connectionInfo.UserName;
                settings.Password = connectionInfo.Password;
            }
            string published = GetPublishedFolder();
            string destination = "/" + (connectionInfo.DefaultFtpFolder ?? string.Empty).Replace('\\', '/').Trim('/');
            var uploadInfo = new App.Ftp2.FtpUploadInfo();
            uploadInfo.SetBasePaths(published, destination);
            FileSystem.IFileSystem2 fileSystem = ServiceLocator.Resolve<FileSystem.IFileSystem2>() ?? new FileSystem.FtpFileSystem();
            try
            {
                FileSystem.FtpFileSystem.Check(fileSystem.Connect(settings));
                FileSystem.FtpFileSystem.Check(fileSystem.CopyDirectory(published, destination, new Sync.Comparison.FileComparer2(new Atp.IO.TransferSession(), uploadInfo), progress =>
                    Reporter.ReportProgress(progress.ProgressInfo.TotalBytesToTransfer == 0 ? 100 : (int)(progress.BytesCopied * 100 / progress.ProgressInfo.TotalBytesToTransfer), 100)));
            }
            finally
            {
                fileSystem.Disconnect(settings);
            }
        }


        /// <summary>
        /// Shows the PDF file as the PDF library reads it: the images of each of its pages, written to
        /// a folder with a page that lists the pages, which opens in the browser.
        /// </summary>
        public void PreviewPdf(string path)
        {
            string folder = Path.Combine(Path.GetTempPath(), "Publisher2 PDF preview", Path.GetFileNameWithoutExtension(path));
            Directory.CreateDirectory(folder);
            TallComponents.PDF.Rasterizer.Document document;
            using (FileStream stream = File.OpenRead(path))
                document = new TallComponents.PDF.Rasterizer.Document(stream);
            var html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Path.GetFileName(path)) + "</title></head>\n<body><ol>\n");
            for (int page = 1; page <= document.Pages.Count; page++)
            {
                html.Append("<li>Page ").Append(page);
                int number = 0;
                foreach (TallComponents.PDF.Rasterizer.ExtractedImageInfo image in document.Pages[page - 1].ExtractImages())
                {
                    string name = "page" + page + "-" + ++number + ".png";
                    image.Bitmap.Save(Path.Combine(folder, name), ImageFormat.Png);
                    html.Append(" <img src=\"").Append(name).Append("\">");
                }
                html.Append("</li>\n");
            }
            string index = Path.Combine(folder, "index.html");
            File.WriteAllText(index, html.Append("</ol></body></html>\n").ToString());
            ShowInBrowser(new Uri(index));
        }

        public void ApplyTemplate(Fonts.Metadata.SwfFontInfo fontInfo)
        {
            throw new NotSupportedException();
        }

        public App.Operations.IOperationHost GetOperations
        {
            get { return null; }
        }

        /// <summary>
        /// A read-only project takes no changes: they are not kept as unsaved.
        /// </summary>
        public void SetReadOnly(bool readOnly)
        {
            IsReadOnly = readOnly;
        }

        public bool IsReadOnly { get; private set; }

        public void RemovePages(BookPage[] pages)
        {
            Project.Book.RemovePages(pages);
        }

        public void RefreshPages(IEnumerable<BookPage> affectedPages)
        {
            foreach (BookPage page in affectedPages)
                page.Refresh();
            Project.Book.RefreshLayout();
        }

        public void RunOnUi(Action action, string description)
        {
            System.Windows.Threading.Dispatcher dispatcher = System.Windows.Application.Current != null ? System.Windows.Application.Current.Dispatcher : null;
            if (dispatcher == null || dispatcher.CheckAccess())
                action();
            else
                dispatcher.Invoke(action);
        }

        private void OnBookChanged(object sender, EventArgs e)
        {
            if (Project == null || IsReadOnly)
                return;
            Project.HasUnsavedChanges = true;
            ProjectChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnPagesChanged(object sender, PagesChangedEventArgs e)
        {
            foreach (BookPage page in Project.Book.Pages)
            {
                page.PropertyChanged -= OnBookChanged;
                page.PropertyChanged += OnBookChanged;
            }
            OnBookChanged(sender, e);
        }

        private static void Save(Book book, string projectFilePath, ProgressWorkerBase reporter, ProjectFileHeader header)
        {
            book.SaveProject(reporter);
            book.SaveBookPages();
            XmlStore.Save(header, projectFilePath, null);
        }

        /// <summary>
        /// Runs the task to its end, its progress told to the Reporter in percent.
        /// </summary>
        private void Run(ExecutableOperation task)
        {
            task.ProgressChanged += (sender, e) => Reporter.ReportProgress((int)e.Percent, 100);
            new OperationRunner(task).Run();
        }

        private static Book CreateBook(string projectFilePath)
        {
            Book book = DataSchemaFactory.Create<Book>(null);
            book.Initialize(CreatePageUpdate(projectFilePath), new InteropDataBuilder(), new BooleanDataProperty());
            return book;
        }

        /// <summary>
        /// The project's folders, made where missing.
        /// </summary>
        private static PageUpdate CreatePageUpdate(string projectFilePath)
        {
            string folder = GetProjectFolder(projectFilePath);
            string[] paths = FolderNames.Select(name => Path.Combine(folder, name)).ToArray();
            foreach (string path in paths)
                Directory.CreateDirectory(path);
            return new PageUpdate
            {
                BaseDirectory = folder,
                DataDirectory = paths[0],
                PublicationDirectory = paths[1],
                SearchDataDirectory = paths[2],
                ScriptsDirectory = paths[3],
                ResourcesDirectory = paths[4],
                ImagesFolder = paths[5],
                VectorFolder = paths[6],
                PagesFolder = paths[7],
                DataFolder = paths[0],
                TextFolder = paths[8],
                LabelsFolder = paths[9],
                MasksFolder = paths[10],
                AuxiliaryFolder = paths[11]
            };
        }

        /// <summary>
        /// The folder of the project's data: the project file's path without its extension.
        /// </summary>
        public static string GetProjectFolder(string projectFilePath)
        {
            return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(projectFilePath)), Path.GetFileNameWithoutExtension(projectFilePath));
        }

        private static void CopyFolder(string source, string target)
        {
            foreach (string directory in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(directory.Replace(source, target));
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                File.Copy(file, file.Replace(source, target), true);
        }
    }
}
