/*
 * Client-side RIA Services entity for a project that holds access rights, key, link, name and the
 * owning user's id. The scalar setters return early on equal values; apart from Id, they raise a
 * changing notification, validate against the attribute rules, store the value and raise a changed
 * notification. The user reference and the projectpages collection are created on first read and
 * matched by key: a User when its Id equals UserId, a ProjectPage when its ProjectId equals Id.
 * Setting user keeps both sides in step, and the collection's attach and detach callbacks set or
 * clear each page's project.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel.DomainServices.Client;

namespace SilentWebsite.Web
{
    /// <summary>
    /// Projet contenant les pages au sein d'un site web.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/SilentWebsite.Web")]
    public sealed class Project : Entity
    {
        private int _accessRights;

        private long _id;

        private string _link;

        private string _name;

        /// <summary>
        /// Stays null until user is first read.
        /// </summary>
        private EntityRef<User> _user;

        private long _userId;

        /// <summary>
        /// Stays null until projectpages is first read.
        /// </summary>
        private EntityCollection<ProjectPage> _projectpages;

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
        [RoundtripOriginal]
        [DataMember()]
        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Unlike the other setters, this one raises only PropertyChanged, with no changing
                // notification.
                if ((this._id != value))
                {
                    this.ValidateProperty("Id", value);
                    this._id = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Not Required, so null is allowed, but a value may hold at most 300 characters.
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
        /// Required, with at most 255 characters.
        /// </summary>
        [StringLength(255)]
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

        [XmlIgnore()]
        [Association("Project_ProjectPage", "Id", "ProjectId")]
        public EntityCollection<ProjectPage> projectpages
        {
            get
            {
                if ((this._projectpages == null))
                {
                    // The filter picks the member pages, and the attach and detach callbacks run
                    // as pages are added to or removed from the collection.
                    this._projectpages = new EntityCollection<ProjectPage>(this, "projectpages", this.Filterprojectpages, this.Attachprojectpages, this.Detachprojectpages);
                }
                return this._projectpages;
            }
        }

        /// <summary>
        /// Foreign-key side: UserId on this entity refers to User.Id.
        /// </summary>
        [Association("User_Project", "UserId", "Id", IsForeignKey=true)]
        [XmlIgnore()]
        public User user
        {
            get
            {
                if ((this._user == null))
                {
                    this._user = new EntityRef<User>(this, "user", this.Filteruser);
                }
                return this._user.Entity;
            }
            set
            {
                // Reading through the getter creates _user if needed, so the later uses of _user
                // cannot find it null.
                User previous = this.user;
                if ((previous != value))
                {
                    this.ValidateProperty("user", value);
                    // The old owner is unlinked before the key changes; moving from user 7 to user
                    // 9 removes this project from user 7's projects, sets UserId to 9, stores the
                    // reference and adds the project to user 9's projects.
                    if ((previous != null))
                    {
                        this._user.Entity = null;
                        previous.projects.Remove(this);
                    }
                    if ((value != null))
                    {
                        this.UserId = value.Id;
                    }
                    else
                    {
                        // A null user resets the key to 0.
                        this.UserId = 0;
                    }
                    this._user.Entity = value;
                    if ((value != null))
                    {
                        value.projects.Add(this);
                    }
                    // Only the association is announced here, because the UserId setter already
                    // raised its own notifications.
                    this.RaisePropertyChanged("user");
                }
            }
        }

        /// <summary>
        /// The original value is sent back with updates.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public long UserId
        {
            get
            {
                return this._userId;
            }
            set
            {
                if ((this._userId != value))
                {
                    this.RaiseDataMemberChanging("UserId");
                    this.ValidateProperty("UserId", value);
                    this._userId = value;
                    this.RaiseDataMemberChanged("UserId");
                }
            }
        }

        /// <summary>
        /// Setting the page's project runs that page's setter, which returns early once the page
        /// already points here, so the round trip stops.
        /// </summary>
        private void Attachprojectpages(ProjectPage entity)
        {
            entity.project = this;
        }

        /// <summary>
        /// Clearing the page's project runs its setter, which removes the page from this collection
        /// and resets its ProjectId to 0.
        /// </summary>
        private void Detachprojectpages(ProjectPage entity)
        {
            entity.project = null;
        }

        /// <summary>
        /// Membership test for projectpages; with Id 5, only pages whose ProjectId is 5 belong.
        /// </summary>
        private bool Filterprojectpages(ProjectPage entity)
        {
            return (entity.ProjectId == this.Id);
        }

        /// <summary>
        /// With UserId 3, only the User whose Id is 3 matches.
        /// </summary>
        private bool Filteruser(User entity)
        {
            return (entity.Id == this.UserId);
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
