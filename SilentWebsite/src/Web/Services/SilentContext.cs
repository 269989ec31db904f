namespace SilentWebsite.Web.Services
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using SilentWebsite.Web;
    
    /// <summary>
    /// No Documentation Found.
    /// </summary>
    public sealed partial class SilentContext : DomainContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SilentContext"/> class.
        /// </summary>
        public SilentContext() : 
                this(new WebDomainClient<ISilentServiceContract>(new Uri("SilentWebsite-Web-Services-SilentService.svc", UriKind.Relative)))
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="SilentContext"/> class with the specified service URI.
        /// </summary>
        /// <param name="serviceUri"> The SilentService service URI. </param>
        public SilentContext(Uri serviceUri) : 
                this(new WebDomainClient<ISilentServiceContract>(serviceUri))
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="SilentContext"/> class with the specified <paramref name="domainClient"/>.
        /// </summary>
        /// <param name="domainClient"> The DomainClient instance to use for this DomainContext. </param>
        public SilentContext(DomainClient domainClient) : 
                base(domainClient)
        {
        }
    
        /// <summary>
        /// Query operation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EntityQuery<DynamicControl> GetControlsQuery()
        {
            // Checks the call against the service's declared operation before any request is
            // built.
            this.ValidateMethod("GetControlsQuery", null);
            // The two flags mark this query as having no side effects and allowing composition, so
            // callers may add filters or paging on the client.
            return base.CreateQuery<DynamicControl>("GetControls", null, false, true);
        }
    
        /// <summary>
        /// Query operation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EntityQuery<ProjectPage> GetProjectPagesQuery(long projectId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Parameter names must match the server operation's parameter names exactly, or
            // validation and the request fail.
            parameters.Add("projectId", projectId);
            this.ValidateMethod("GetProjectPagesQuery", parameters);
            // Pages are requested per project id; the result is merged into the ProjectPages set
            // rather than replacing it.
            return base.CreateQuery<ProjectPage>("GetProjectPages", parameters, false, true);
        }
    
        /// <summary>
        /// Query operation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EntityQuery<Project> GetProjectsQuery(long userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("GetProjectsQuery", parameters);
            // Projects are requested per user id, matching the User_Project association where
            // Project.UserId equals User.Id.
            return base.CreateQuery<Project>("GetProjects", parameters, false, true);
        }
    
        /// <summary>
        /// Query operation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EntityQuery<User> SignInQuery(string username, string password)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Names must be exactly username and password to bind to the server's SignIn
            // parameters.
            parameters.Add("username", username);
            parameters.Add("password", password);
            this.ValidateMethod("SignInQuery", parameters);
            // Unlike the other queries this one is not composable, so client filters, ordering or
            // paging cannot be added to the sign-in request. It is marked as having side effects, so
            // it is sent as a POST and the credentials stay out of the query string.
            return base.CreateQuery<User>("SignIn", parameters, true, false);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="project"> The 'project'. </param>
        /// <param name="callback">
        /// The method to be called when invoke operation complete.
        /// This parameter is optional and can be null.
        /// </param>
        /// <param name="userState"> The user state. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation AddProject(Project project, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("project", project);
            // Validation throws before any request is sent if the parameters do not match the
            // declared AddProject operation.
            this.ValidateMethod("AddProject", parameters);
            // The true flag marks the invoke as having side effects; typeof(void) means the
            // completed operation carries no return value.
            return base.InvokeOperation("AddProject", typeof(void), parameters, true, callback, userState);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="project"> The 'project'. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation AddProject(Project project)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("project", project);
            this.ValidateMethod("AddProject", parameters);
            // Same call with no callback or state; completion must be observed through the
            // returned InvokeOperation.
            return base.InvokeOperation("AddProject", typeof(void), parameters, true, null, null);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="projectPage"> The 'projectPage'. </param>
        /// <param name="callback">
        /// The method to be called when invoke operation complete.
        /// This parameter is optional and can be null.
        /// </param>
        /// <param name="userState"> The user state. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation AddProjectPage(ProjectPage projectPage, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectPage", projectPage);
            this.ValidateMethod("AddProjectPage", parameters);
            // A failed invoke reports its error on the operation; the callback still runs and must
            // check for the error.
            return base.InvokeOperation("AddProjectPage", typeof(void), parameters, true, callback, userState);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="projectPage"> The 'projectPage'. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation AddProjectPage(ProjectPage projectPage)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectPage", projectPage);
            this.ValidateMethod("AddProjectPage", parameters);
            return base.InvokeOperation("AddProjectPage", typeof(void), parameters, true, null, null);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="user"> The 'user'. </param>
        /// <param name="callback">
        /// The method to be called when invoke operation complete.
        /// This parameter is optional and can be null.
        /// </param>
        /// <param name="userState"> The user state. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation CreateAccount(User user, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("user", user);
            this.ValidateMethod("CreateAccount", parameters);
            // The whole user, including its password, goes as a parameter; the Required and length
            // rules on User apply to it first.
            return base.InvokeOperation("CreateAccount", typeof(void), parameters, true, callback, userState);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="user"> The 'user'. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation CreateAccount(User user)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("user", user);
            this.ValidateMethod("CreateAccount", parameters);
            return base.InvokeOperation("CreateAccount", typeof(void), parameters, true, null, null);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="user"> The 'user'. </param>
        /// <param name="callback">
        /// The method to be called when invoke operation complete.
        /// This parameter is optional and can be null.
        /// </param>
        /// <param name="userState"> The user state. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation DeleteAccount(User user, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("user", user);
            this.ValidateMethod("DeleteAccount", parameters);
            // Deletes through an invoke rather than the entity set, so the local Users set is not
            // changed by this call.
            return base.InvokeOperation("DeleteAccount", typeof(void), parameters, true, callback, userState);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="user"> The 'user'. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation DeleteAccount(User user)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("user", user);
            this.ValidateMethod("DeleteAccount", parameters);
            return base.InvokeOperation("DeleteAccount", typeof(void), parameters, true, null, null);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="project"> The 'project'. </param>
        /// <param name="callback">
        /// The method to be called when invoke operation complete.
        /// This parameter is optional and can be null.
        /// </param>
        /// <param name="userState"> The user state. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation DeleteProject(Project project, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("project", project);
            this.ValidateMethod("DeleteProject", parameters);
            // Removal happens only on the server; a loaded Project stays in the Projects set until
            // detached or reloaded.
            return base.InvokeOperation("DeleteProject", typeof(void), parameters, true, callback, userState);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="project"> The 'project'. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation DeleteProject(Project project)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("project", project);
            this.ValidateMethod("DeleteProject", parameters);
            return base.InvokeOperation("DeleteProject", typeof(void), parameters, true, null, null);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="projectPage"> The 'projectPage'. </param>
        /// <param name="callback">
        /// The method to be called when invoke operation complete.
        /// This parameter is optional and can be null.
        /// </param>
        /// <param name="userState"> The user state. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation DeleteProjectPage(ProjectPage projectPage, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectPage", projectPage);
            this.ValidateMethod("DeleteProjectPage", parameters);
            // Same pattern as the other delete invokes; the ProjectPages set is left as it was.
            return base.InvokeOperation("DeleteProjectPage", typeof(void), parameters, true, callback, userState);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="projectPage"> The 'projectPage'. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation DeleteProjectPage(ProjectPage projectPage)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectPage", projectPage);
            this.ValidateMethod("DeleteProjectPage", parameters);
            return base.InvokeOperation("DeleteProjectPage", typeof(void), parameters, true, null, null);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="user"> The 'user'. </param>
        /// <param name="callback">
        /// The method to be called when invoke operation complete.
        /// This parameter is optional and can be null.
        /// </param>
        /// <param name="userState"> The user state. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation UpdateAccount(User user, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("user", user);
            this.ValidateMethod("UpdateAccount", parameters);
            // Sends the current property values of the user; change tracking on the entity is not
            // used to build the update.
            return base.InvokeOperation("UpdateAccount", typeof(void), parameters, true, callback, userState);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="user"> The 'user'. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation UpdateAccount(User user)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("user", user);
            this.ValidateMethod("UpdateAccount", parameters);
            return base.InvokeOperation("UpdateAccount", typeof(void), parameters, true, null, null);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="project"> The 'project'. </param>
        /// <param name="callback">
        /// The method to be called when invoke operation complete.
        /// This parameter is optional and can be null.
        /// </param>
        /// <param name="userState"> The user state. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation UpdateProject(Project project, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("project", project);
            this.ValidateMethod("UpdateProject", parameters);
            // Updates go through an invoke, so the Projects set needs no SubmitChanges call for
            // this.
            return base.InvokeOperation("UpdateProject", typeof(void), parameters, true, callback, userState);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="project"> The 'project'. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation UpdateProject(Project project)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("project", project);
            this.ValidateMethod("UpdateProject", parameters);
            return base.InvokeOperation("UpdateProject", typeof(void), parameters, true, null, null);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="currentProjectPage"> The 'currentProjectPage'. </param>
        /// <param name="callback">
        /// The method to be called when invoke operation complete.
        /// This parameter is optional and can be null.
        /// </param>
        /// <param name="userState"> The user state. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation UpdateProjectPage(ProjectPage currentProjectPage, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The parameter name differs from the other page operations and must stay
            // currentProjectPage to bind on the server.
            parameters.Add("currentProjectPage", currentProjectPage);
            this.ValidateMethod("UpdateProjectPage", parameters);
            return base.InvokeOperation("UpdateProjectPage", typeof(void), parameters, true, callback, userState);
        }
    
        /// <summary>
        /// Invokes a server method asynchronously.
        /// </summary>
        /// <param name="currentProjectPage"> The 'currentProjectPage'. </param>
        /// <returns> An InvokeOperation that can be used to track the progress of the invocation. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InvokeOperation UpdateProjectPage(ProjectPage currentProjectPage)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("currentProjectPage", currentProjectPage);
            this.ValidateMethod("UpdateProjectPage", parameters);
            return base.InvokeOperation("UpdateProjectPage", typeof(void), parameters, true, null, null);
        }
    
        /// <summary>
        /// Returns the client type to use for the EntityContainer type.
        /// </summary>
        /// <returns> Returns the client type to use for the EntityContainer type. </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override EntityContainer CreateEntityContainer()
        {
            // Supplies the container that defines which entity types this context can hold.
            return new SilentContextEntityContainer();
        }
        #region Client Method Invocation
    
        #region Service Contracts
        /// <summary>
        /// Service contract for the 'SilentService' domain service.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification="Generated code.")]
        [ServiceContractAttribute()]
        public interface ISilentServiceContract
        {
            /// <summary>
            /// Begins the 'AddProject'.
            /// </summary>
            /// <param name="project"> The 'project'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/AddProject", ReplyAction="http://tempuri.org/SilentService/AddProjectResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/AddProjectDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginAddProject(Project project, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'AddProject'.
            /// </summary>
            /// <param name="result"> The result. </param>
            void EndAddProject(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'AddProjectPage'.
            /// </summary>
            /// <param name="projectPage"> The 'projectPage'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/AddProjectPage", ReplyAction="http://tempuri.org/SilentService/AddProjectPageResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/AddProjectPageDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginAddProjectPage(ProjectPage projectPage, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'AddProjectPage'.
            /// </summary>
            /// <param name="result"> The result. </param>
            void EndAddProjectPage(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'CreateAccount'.
            /// </summary>
            /// <param name="user"> The 'user'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/CreateAccount", ReplyAction="http://tempuri.org/SilentService/CreateAccountResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/CreateAccountDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginCreateAccount(User user, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'CreateAccount'.
            /// </summary>
            /// <param name="result"> The result. </param>
            void EndCreateAccount(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'DeleteAccount'.
            /// </summary>
            /// <param name="user"> The 'user'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/DeleteAccount", ReplyAction="http://tempuri.org/SilentService/DeleteAccountResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/DeleteAccountDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginDeleteAccount(User user, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'DeleteAccount'.
            /// </summary>
            /// <param name="result"> The result. </param>
            void EndDeleteAccount(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'DeleteProject'.
            /// </summary>
            /// <param name="project"> The 'project'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/DeleteProject", ReplyAction="http://tempuri.org/SilentService/DeleteProjectResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/DeleteProjectDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginDeleteProject(Project project, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'DeleteProject'.
            /// </summary>
            /// <param name="result"> The result. </param>
            void EndDeleteProject(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'DeleteProjectPage'.
            /// </summary>
            /// <param name="projectPage"> The 'projectPage'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/DeleteProjectPage", ReplyAction="http://tempuri.org/SilentService/DeleteProjectPageResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/DeleteProjectPageDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginDeleteProjectPage(ProjectPage projectPage, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'DeleteProjectPage'.
            /// </summary>
            /// <param name="result"> The result. </param>
            void EndDeleteProjectPage(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'GetControls'.
            /// </summary>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/GetControls", ReplyAction="http://tempuri.org/SilentService/GetControlsResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/GetControlsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            global::System.IAsyncResult BeginGetControls(global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'GetControls'.
            /// </summary>
            /// <param name="result"> The result. </param>
            /// <returns> Whether the operation succeeded or failed. If the operation failed, an error will be raised. </returns>
            QueryResult<DynamicControl> EndGetControls(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'GetProjectPages'.
            /// </summary>
            /// <param name="projectId"> The 'projectId'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/GetProjectPages", ReplyAction="http://tempuri.org/SilentService/GetProjectPagesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/GetProjectPagesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            global::System.IAsyncResult BeginGetProjectPages(long projectId, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'GetProjectPages'.
            /// </summary>
            /// <param name="result"> The result. </param>
            /// <returns> Whether the operation succeeded or failed. If the operation failed, an error will be raised. </returns>
            QueryResult<ProjectPage> EndGetProjectPages(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'GetProjects'.
            /// </summary>
            /// <param name="userId"> The 'userId'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/GetProjects", ReplyAction="http://tempuri.org/SilentService/GetProjectsResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/GetProjectsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            global::System.IAsyncResult BeginGetProjects(long userId, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'GetProjects'.
            /// </summary>
            /// <param name="result"> The result. </param>
            /// <returns> Whether the operation succeeded or failed. If the operation failed, an error will be raised. </returns>
            QueryResult<Project> EndGetProjects(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'SignIn'.
            /// </summary>
            /// <param name="username"> The 'username'. </param>
            /// <param name="password"> The 'password'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/SignIn", ReplyAction="http://tempuri.org/SilentService/SignInResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/SignInDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginSignIn(string username, string password, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'SignIn'.
            /// </summary>
            /// <param name="result"> The result. </param>
            /// <returns> Whether the operation succeeded or failed. If the operation failed, an error will be raised. </returns>
            QueryResult<User> EndSignIn(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'UpdateAccount'.
            /// </summary>
            /// <param name="user"> The 'user'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/UpdateAccount", ReplyAction="http://tempuri.org/SilentService/UpdateAccountResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/UpdateAccountDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginUpdateAccount(User user, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'UpdateAccount'.
            /// </summary>
            /// <param name="result"> The result. </param>
            void EndUpdateAccount(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'UpdateProject'.
            /// </summary>
            /// <param name="project"> The 'project'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/UpdateProject", ReplyAction="http://tempuri.org/SilentService/UpdateProjectResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/UpdateProjectDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginUpdateProject(Project project, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'UpdateProject'.
            /// </summary>
            /// <param name="result"> The result. </param>
            void EndUpdateProject(global::System.IAsyncResult result);
            
            /// <summary>
            /// Begins the 'UpdateProjectPage'.
            /// </summary>
            /// <param name="currentProjectPage"> The 'currentProjectPage'. </param>
            /// <param name="callback"> Async callback. </param>
            /// <param name="asyncState"> Async state. </param>
            /// <returns> The result. </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SilentService/UpdateProjectPage", ReplyAction="http://tempuri.org/SilentService/UpdateProjectPageResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SilentService/UpdateProjectPageDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            global::System.IAsyncResult BeginUpdateProjectPage(ProjectPage currentProjectPage, global::System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the 'UpdateProjectPage'.
            /// </summary>
            /// <param name="result"> The result. </param>
            void EndUpdateProjectPage(global::System.IAsyncResult result);
        }
        #endregion
    
        /// <summary>
        /// Entity container holding the entity sets of this context.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification="Generated code.")]
        internal sealed partial class SilentContextEntityContainer : EntityContainer
        {
            
            /// <summary>
            /// Initializes a new instance of the <see cref="SilentContextEntityContainer"/> class.
            /// </summary>
            public SilentContextEntityContainer()
            {
                // EntitySetOperations.None means no set allows add, edit or remove through
                // SubmitChanges; all writes go through the invoke methods above.
                this.CreateEntitySet<DynamicControl>(EntitySetOperations.None);
                this.CreateEntitySet<Project>(EntitySetOperations.None);
                this.CreateEntitySet<ProjectPage>(EntitySetOperations.None);
                // Each entity type needs a set here, or loading User through SignIn would fail for
                // lack of a matching set.
                this.CreateEntitySet<User>(EntitySetOperations.None);
            }
        }
        #endregion
        /// <summary>
        /// Gets the <see cref="global::System.ServiceModel.DomainServices.Client.EntitySet`1"/> that contains the loaded <see cref="DynamicControl"/> instances.
        /// </summary>
        public EntitySet<DynamicControl> DynamicControls
        {
            get
            {
                // Returns loaded controls only; the set is empty until GetControlsQuery has been
                // loaded.
                return base.EntityContainer.GetEntitySet<DynamicControl>();
            }
        }
    
        /// <summary>
        /// Gets the <see cref="global::System.ServiceModel.DomainServices.Client.EntitySet`1"/> that contains the loaded <see cref="ProjectPage"/> instances.
        /// </summary>
        public EntitySet<ProjectPage> ProjectPages
        {
            get
            {
                return base.EntityContainer.GetEntitySet<ProjectPage>();
            }
        }
    
        /// <summary>
        /// Gets the <see cref="global::System.ServiceModel.DomainServices.Client.EntitySet`1"/> that contains the loaded <see cref="Project"/> instances.
        /// </summary>
        public EntitySet<Project> Projects
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Project>();
            }
        }
    
        /// <summary>
        /// Gets the <see cref="global::System.ServiceModel.DomainServices.Client.EntitySet`1"/> that contains the loaded <see cref="User"/> instances.
        /// </summary>
        public EntitySet<User> Users
        {
            get
            {
                // Holds users loaded by SignIn; one entry per distinct Id.
                return base.EntityContainer.GetEntitySet<User>();
            }
        }
    }
}
