/*
 * Project settings edition that is serializable under two tree-node configurations, the default
 * one and LocalSettingsConfig. The private constructor wires change and load handlers and builds a
 * root settings node with two child nodes. It then lets each settings group create itself from
 * this instance. InitializeDefaults runs after those groups exist, and the state object is created
 * last.
 */
using System;
using System.Collections.Generic;
using Garnevo.Publisher2.AppSettings.UserPreferences;
using Garnevo.Publisher2.Projects;
using Garnevo.Utilities.XmlSerialization;

[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ProjectInfo", ConfigurationName = "LocalSettingsConfig")]
[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ProjectInfo")]
internal partial class ProjectInfo : EditionBase
{
    /// <summary>
    /// Using this constructor directly is a compile error, while reflection can still create the
    /// object; it chains to the private constructor with an empty name.
    /// </summary>
    [Obsolete("Do not use this constructor directly, it is only for serialization purposes.", true)]
    public ProjectInfo()
        : this(string.Empty)
    {
    }

    private ProjectInfo(string name)
    {
        settingsChangedHandler = OnSettingsChanged;
        settingsLoadedHandler = OnSettingsLoaded;
        entries = new List<ProjectInfoEntry>();
        projectId = Guid.Empty;
        editionId = Guid.Empty;
        this.name = name;

        settingsStorage = new SettingsStorage(RootNodeName);
        rootNode = new SettingsNode(RootNodeName);

        generalNode = new SettingsNode(StringDecoder.Decode("OMZIVZH"));
        rootNode.AddChild(generalNode);

        extraNode = new SettingsNode(StringDecoder.Decode("PYYSVQZ"));
        rootNode.AddChild(extraNode);

        // The settings groups receive this instance and are created only after the root and both
        // child nodes are in place.
        encodings = EncodingCatalog2.Create(this);
        outputSettings = OutputSettings.Create(this);
        viewerSettings = ViewerSettings.Create(this);
        ftpOptions = FtpOptions.Create(this);
        publicationInfo = PublicationInfo.Create(this);

        InitializeDefaults();

        state = new ProjectInfoState();
    }

    [ReflectionSerializationBase.SerializeChildTreeNode]
    public NotificationPreferences Notifications
    {
        // Created on first read when null, so the getter never returns null even if no value was
        // assigned.
        get
        {
            if (notifications == null)
                notifications = new NotificationPreferences();

            return notifications;
        }
        private set
        {
            notifications = value;
        }
    }

    /// <summary>
    /// Serialized as the ProjectType node field; it has only a getter over the projectType field.
    /// </summary>
    [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ProjectType")]
    public ProjectBase.ProjectType ProjectType
    {
        get { return projectType; }
    }
}
