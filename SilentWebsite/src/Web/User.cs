namespace SilentWebsite.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Documentation Found.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification="Generated code.")]
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/SilentWebsite.Web")]
    public sealed partial class User : global::System.ServiceModel.DomainServices.Client.Entity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        public User()
        {
            // Runs after all fields hold their defaults, so a partial OnCreated sees Id as 0 and
            // every string as null; projects is still unbuilt until first read.
            this.OnCreated();
        }

        #region Primitive Properties

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [DataMember()]
        [StringLength(200)]
        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                // Setting the same value is a no-op, so no change notification, validation or
                // tracking happens; with string comparison, resetting an equal text never marks
                // the entity changed.
                if ((this._city != value))
                {
                    this.OnCityChanging(value);
                    // Changing is raised before validation and the write, so change tracking can
                    // capture the original value; if ValidateProperty throws, the field keeps its
                    // old value.
                    this.RaiseDataMemberChanging("City");
                    // Validation runs against the StringLength(200) limit; a 201-character city is
                    // rejected here before the field is written.
                    this.ValidateProperty("City", value);
                    this._city = value;
                    this.RaiseDataMemberChanged("City");
                    this.OnCityChanged();
                }
            }
        }
        private string _city;

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [DataMember()]
        [StringLength(200)]
        public string Country
        {
            get
            {
                return this._country;
            }
            set
            {
                // Reference and value equality apply to strings here, so only a different text or
                // a null change passes.
                if ((this._country != value))
                {
                    this.OnCountryChanging(value);
                    this.RaiseDataMemberChanging("Country");
                    this.ValidateProperty("Country", value);
                    this._country = value;
                    this.RaiseDataMemberChanged("Country");
                    this.OnCountryChanged();
                }
            }
        }
        private string _country;

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> DateOfBirth
        {
            get
            {
                return this._dateOfBirth;
            }
            set
            {
                // Nullable comparison treats null and a date as unequal, so clearing a set date
                // still raises the full change sequence.
                if ((this._dateOfBirth != value))
                {
                    this.OnDateOfBirthChanging(value);
                    this.RaiseDataMemberChanging("DateOfBirth");
                    // DateOfBirth has no range or required rule, so null and any DateTime pass
                    // validation.
                    this.ValidateProperty("DateOfBirth", value);
                    this._dateOfBirth = value;
                    this.RaiseDataMemberChanged("DateOfBirth");
                    this.OnDateOfBirthChanged();
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _dateOfBirth;

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                if ((this._email != value))
                {
                    this.OnEmailChanging(value);
                    this.RaiseDataMemberChanging("Email");
                    // Email is Required, so null or an empty string fails validation here, as does
                    // a value over 200 characters.
                    this.ValidateProperty("Email", value);
                    this._email = value;
                    this.RaiseDataMemberChanged("Email");
                    this.OnEmailChanged();
                }
            }
        }
        private string _email;

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [DataMember()]
        [StringLength(200)]
        public string FullName
        {
            get
            {
                return this._fullName;
            }
            set
            {
                if ((this._fullName != value))
                {
                    this.OnFullNameChanging(value);
                    this.RaiseDataMemberChanging("FullName");
                    this.ValidateProperty("FullName", value);
                    this._fullName = value;
                    this.RaiseDataMemberChanged("FullName");
                    this.OnFullNameChanged();
                }
            }
        }
        private string _fullName;

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Id has no RaiseDataMemberChanging call, unlike the other properties, and raises
                // only PropertyChanged, so a change to the key is not reported as a data member
                // edit.
                if ((this._id != value))
                {
                    this.OnIdChanging(value);
                    // Editable(false, AllowInitialValue=true) lets the key be set once on a new
                    // entity; later changes are rejected by validation.
                    this.ValidateProperty("Id", value);
                    this._id = value;
                    this.RaisePropertyChanged("Id");
                    this.OnIdChanged();
                }
            }
        }
        private long _id;

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                if ((this._password != value))
                {
                    this.OnPasswordChanging(value);
                    this.RaiseDataMemberChanging("Password");
                    // Password is Required and limited to 200 characters, and is sent to the
                    // service as a plain data member with the rest of the user.
                    this.ValidateProperty("Password", value);
                    this._password = value;
                    this.RaiseDataMemberChanged("Password");
                    this.OnPasswordChanged();
                }
            }
        }
        private string _password;

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                if ((this._userName != value))
                {
                    this.OnUserNameChanging(value);
                    this.RaiseDataMemberChanging("UserName");
                    // UserName is Required; null, empty, or over 200 characters fails here and the
                    // old value stays.
                    this.ValidateProperty("UserName", value);
                    this._userName = value;
                    this.RaiseDataMemberChanged("UserName");
                    this.OnUserNameChanged();
                }
            }
        }
        private string _userName;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [XmlIgnore()]
        [Association("User_Project", "Id", "UserId")]
        public global::System.ServiceModel.DomainServices.Client.EntityCollection<Project> projects
        {
            get
            {
                // The collection is built on first read, so the filter and attach and detach
                // handlers are bound to this instance only once.
                if ((this._projects == null))
                {
                    this._projects = new global::System.ServiceModel.DomainServices.Client.EntityCollection<Project>(this, "projects", this.Filterprojects, this.Attachprojects, this.Detachprojects);
                }
                return this._projects;
            }
        }
        private global::System.ServiceModel.DomainServices.Client.EntityCollection<Project> _projects;
    
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnCityChanging(string value);
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnCityChanged();
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnCountryChanging(string value);
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnCountryChanged();
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnDateOfBirthChanging(global::System.Nullable<global::System.DateTime> value);
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnDateOfBirthChanged();
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnEmailChanging(string value);
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnEmailChanged();
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnFullNameChanging(string value);
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnFullNameChanged();
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnIdChanging(long value);
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnIdChanged();
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnPasswordChanging(string value);
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnPasswordChanged();
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnUserNameChanging(string value);
    
        /// <summary>
        /// No Documentation Found.
        /// </summary>
        partial void OnUserNameChanged();
    
        #endregion
        #region Navigation Property Handlers

        /// <summary>
        /// Called during an indirect add to the 'projects' collection to set the inverse relationship in the specified 'Project'
        /// </summary>
        /// <param name="entity"> The 'Project' to set the inverse relationship on. </param>
        private void Attachprojects(Project entity)
        {
            // Keeps both sides consistent: adding a project to this user's collection points the
            // project back at this user.
            entity.user = this;
        }
        
        /// <summary>
        /// Called during an indirect remove from the 'projects' collection to clear the inverse relationship on the specified 'Project'
        /// </summary>
        /// <param name="entity"> The 'Project' to clear the inverse relationship on. </param>
        private void Detachprojects(Project entity)
        {
            // Removing from the collection clears the back reference, so the project no longer
            // belongs to any user on the client.
            entity.user = null;
        }

        /// <summary>
        /// Determines whether the specified 'Project' should be part of the 'projects' collection.
        /// This is based on the current foreign key values (if any) for this instance
        /// </summary>
        /// <param name="entity"> The 'Project' instance which may be in the 'projects' collection. </param>
        /// <returns> Whether the specified 'Project' should be part of the 'projects' collection. </returns>
        private bool Filterprojects(Project entity)
        {
            // Membership follows the foreign key: a project with UserId 5 appears in the
            // collection of the user whose Id is 5 and in no other.
            return entity.UserId == this.Id;
        }

        #endregion
        /// <summary>
        /// Computes the value for the entity's identity key properties.
        /// </summary>
        /// <returns> The newly computed identity </returns>
        public override object GetIdentity()
        {
            // The identity is the Id alone, so two loaded users with the same Id are the same
            // entity to the context; a new unsaved user has identity 0.
            return _id;
        }
    }
}
