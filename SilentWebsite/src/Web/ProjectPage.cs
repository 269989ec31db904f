/*
 * Client-side RIA Services entity for one page of a project, holding access rights, key, link,
 * markup, name and the parent project's id. The scalar setters return early on equal values; apart
 * from Id, they raise a changing notification, validate, store the value and raise a changed
 * notification. The project reference is created on first read and matches the Project whose Id
 * equals ProjectId. Setting project removes the page from the old project's projectpages, updates
 * ProjectId and adds the page to the new project's collection.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel.DomainServices.Client;

namespace SilentWebsite.Web
{
    /// <summary>
    /// Page appartenant à un projet.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/SilentWebsite.Web")]
    public sealed class ProjectPage : Entity
    {
        private int _accessRights;

        private long _id;

        private string _link;

        private string _markup;

        private string _name;

        /// <summary>
        /// Stays null until project is first read.
        /// </summary>
        private EntityRef<Project> _project;

        private long _projectId;

        [DataMember()]
        public int AccessRights
        {
            get
            {
                return this._accessRights;
            }
            set
            {
                // Equal values return here, so no notifications or validation run for them.
                if ((this._accessRights != value))
                {
                    this.RaiseDataMemberChanging("AccessRights");
                    this.ValidateProperty("AccessRights", value);
                    this._accessRights = value;
                    this.RaiseDataMemberChanged("AccessRights");
                }
            }
        }

        /// <summary>
        /// Identity key: only its initial value may be set, and its original value is sent back
        /// with updates.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key]
        [RoundtripOriginal()]
        [DataMember()]
        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Raises only PropertyChanged, with no changing notification.
                if ((this._id != value))
                {
                    this.ValidateProperty("Id", value);
                    this._id = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Optional, and at most 300 characters when set.
        /// </summary>
        [StringLength(300)]
        [DataMember()]
        public string Link
        {
            get
            {
                return this._link;
            }
            set
            {
                if ((this._link != value))
                {
                    this.RaiseDataMemberChanging("Link");
                    this.ValidateProperty("Link", value);
                    this._link = value;
                    this.RaiseDataMemberChanged("Link");
                }
            }
        }

        /// <summary>
        /// Required page content, limited to 65535 characters.
        /// </summary>
        [StringLength(65535)]
        [Required()]
        [DataMember()]
        public string Markup
        {
            get
            {
                return this._markup;
            }
            set
            {
                if ((this._markup != value))
                {
                    this.RaiseDataMemberChanging("Markup");
                    this.ValidateProperty("Markup", value);
                    this._markup = value;
                    this.RaiseDataMemberChanged("Markup");
                }
            }
        }

        /// <summary>
        /// Required, with at most 200 characters.
        /// </summary>
        [StringLength(200)]
        [Required()]
        [DataMember()]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }

        /// <summary>
        /// Foreign-key side: ProjectId here refers to Project.Id.
        /// </summary>
        [Association("Project_ProjectPage", "ProjectId", "Id", IsForeignKey=true)]
        [XmlIgnore()]
        public Project project
        {
            get
            {
                if ((this._project == null))
                {
                    this._project = new EntityRef<Project>(this, "project", this.Filterproject);
                }
                return this._project.Entity;
            }
            set
            {
                // The getter creates _project if needed, so the later uses of _project cannot find
                // it null.
                Project previous = this.project;
                // This check ends the loop with Project's attach and detach callbacks, which set
                // this property back to the value it already holds.
                if ((previous != value))
                {
                    this.ValidateProperty("project", value);
                    // Moving from project 4 to project 6 removes this page from project 4's pages,
                    // sets ProjectId to 6, stores the reference and adds the page to project 6's
                    // pages.
                    if ((previous != null))
                    {
                        this._project.Entity = null;
                        previous.projectpages.Remove(this);
                    }
                    if ((value != null))
                    {
                        this.ProjectId = value.Id;
                    }
                    else
                    {
                        // Clearing the project resets the key to 0.
                        this.ProjectId = 0;
                    }
                    this._project.Entity = value;
                    if ((value != null))
                    {
                        value.projectpages.Add(this);
                    }
                    // Only the association is announced here, because the ProjectId setter raised
                    // its own notifications.
                    this.RaisePropertyChanged("project");
                }
            }
        }

        /// <summary>
        /// The original value is sent back with updates.
        /// </summary>
        [RoundtripOriginal()]
        [DataMember()]
        public long ProjectId
        {
            get
            {
                return this._projectId;
            }
            set
            {
                if ((this._projectId != value))
                {
                    this.RaiseDataMemberChanging("ProjectId");
                    this.ValidateProperty("ProjectId", value);
                    this._projectId = value;
                    this.RaiseDataMemberChanged("ProjectId");
                }
            }
        }

        /// <summary>
        /// With ProjectId 5, only the Project whose Id is 5 matches.
        /// </summary>
        private bool Filterproject(Project entity)
        {
            return (entity.Id == this.ProjectId);
        }

        /// <summary>
        /// Identity is the key field, returned boxed as a long.
        /// </summary>
        public override object GetIdentity()
        {
            return this._id;
        }
    }
}
