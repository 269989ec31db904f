// Stand-in for the WCF RIA Services client runtime (System.ServiceModel.DomainServices.Client):
// entities validated by their DataAnnotations with change tracking while they are loaded, entity sets
// that merge loaded entities by identity, and a domain client that calls the domain service in
// process, with entities crossing as DataContractSerializer copies. Operations complete at once; an
// invoke's error is thrown once its callback has run.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client
{
    [DataContract]
    public abstract class Entity : INotifyPropertyChanged
    {
        /// <summary>
        /// The value each data member had before its first change since the entity was loaded.
        /// </summary>
        private Dictionary<string, object> originals;

        internal bool Loaded;

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual object GetIdentity()
        {
            return null;
        }

        /// <summary>
        /// Throws a ValidationException when the value breaks the property's DataAnnotations.
        /// </summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            Validator.ValidateProperty(value, new ValidationContext(this) { MemberName = propertyName });
        }

        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (!Loaded)
                return;
            originals = originals ?? new Dictionary<string, object>();
            if (!originals.ContainsKey(propertyName))
                originals[propertyName] = GetType().GetProperty(propertyName).GetValue(this);
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal void AcceptChanges()
        {
            originals = null;
        }

        internal void RejectChanges()
        {
            var kept = originals;
            originals = null;
            Loaded = false;
            foreach (var original in kept ?? new Dictionary<string, object>())
                GetType().GetProperty(original.Key).SetValue(this, original.Value);
            Loaded = true;
        }
    }

    public sealed class EntityRef<TEntity> where TEntity : Entity
    {
        /// <summary>
        /// All three arguments are ignored, so Entity holds only what was last assigned. RIA's
        /// EntityRef looks up the related entity in the parent's entity container with the
        /// predicate.
        /// </summary>
        public EntityRef(Entity parent, string memberName, Func<TEntity, bool> entityPredicate)
        {
        }

        public TEntity Entity { get; set; }
    }

    public sealed class EntityCollection<TEntity> where TEntity : Entity
    {
        private readonly List<TEntity> entities = new List<TEntity>();
        private readonly Action<TEntity> attachAction;
        private readonly Action<TEntity> detachAction;

        /// <summary>
        /// The parent, member name and predicate are ignored, so the collection holds only the
        /// entities passed to Add. RIA's EntityCollection is filled from the loaded entity set by
        /// the predicate, and it can be enumerated.
        /// </summary>
        public EntityCollection(Entity parent, string memberName, Func<TEntity, bool> entityPredicate, Action<TEntity> attachAction, Action<TEntity> detachAction)
        {
            this.attachAction = attachAction;
            this.detachAction = detachAction;
        }

        public void Add(TEntity entity)
        {
            if (entities.Contains(entity))
                return;
            entities.Add(entity);
            attachAction(entity);
        }

        public void Remove(TEntity entity)
        {
            if (entities.Remove(entity))
                detachAction(entity);
        }
    }

    public class EntitySet
    {
        internal readonly List<Entity> Entities = new List<Entity>();

        /// <summary>
        /// A loaded entity whose identity the set holds already gives the one in the set, which
        /// keeps its current values.
        /// </summary>
        internal Entity Merge(Entity entity)
        {
            var existing = Entities.FirstOrDefault(e => Equals(e.GetIdentity(), entity.GetIdentity()));
            if (existing != null)
                return existing;
            entity.Loaded = true;
            Entities.Add(entity);
            return entity;
        }
    }

    /// <summary>
    /// This class has no members here. RIA's EntitySet&lt;TEntity&gt; is enumerable and has Add and
    /// Remove.
    /// </summary>
    public sealed class EntitySet<TEntity> : EntitySet where TEntity : Entity
    {
    }

    [Flags]
    public enum EntitySetOperations
    {
        /// <summary>
        /// Only None is defined here; RIA also defines Add, Edit, Remove and All.
        /// </summary>
        None = 0
    }

    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, EntitySet> sets = new Dictionary<Type, EntitySet>();

        protected void CreateEntitySet<TEntity>(EntitySetOperations supportedOperations) where TEntity : Entity
        {
            sets.Add(typeof(TEntity), new EntitySet<TEntity>());
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            return (EntitySet<TEntity>)sets[typeof(TEntity)];
        }

        internal IEnumerable<Entity> Entities
        {
            get { return sets.Values.SelectMany(s => s.Entities); }
        }
    }

    public sealed class EntityQuery<TEntity> where TEntity : Entity
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters)
        {
            QueryName = queryName;
            Parameters = parameters;
        }

        internal string QueryName { get; private set; }
        internal IDictionary<string, object> Parameters { get; private set; }
    }

    public sealed class LoadOperation<TEntity> where TEntity : Entity
    {
        internal LoadOperation(List<TEntity> entities)
        {
            Entities = entities;
        }

        public IEnumerable<TEntity> Entities { get; private set; }
    }

    public sealed class InvokeOperation
    {
        /// <summary>
        /// What the service threw; null when the operation succeeded.
        /// </summary>
        public Exception Error { get; internal set; }
    }

    public sealed class QueryResult<T>
    {
    }

    public class DomainServiceFault
    {
    }

    public abstract class DomainContext
    {
        private readonly DomainClient domainClient;
        private EntityContainer entityContainer;

        protected DomainContext(DomainClient domainClient)
        {
            this.domainClient = domainClient;
        }

        public EntityContainer EntityContainer
        {
            get { return entityContainer ?? (entityContainer = CreateEntityContainer()); }
        }

        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>
        /// The parameter names must be those of this context's method of that name; entity arguments
        /// are validated in full (a ValidationException).
        /// </summary>
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            var names = parameters == null ? new string[0] : parameters.Keys.ToArray();
            if (!GetType().GetMethods().Any(m => m.Name == methodName && m.GetParameters().Select(p => p.Name).Take(names.Length).SequenceEqual(names)))
                throw new MissingMethodException(GetType().Name, methodName);
            foreach (var entity in names.Select(n => parameters[n]).OfType<Entity>())
                Validator.ValidateObject(entity, new ValidationContext(entity), true);
        }

        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName, parameters);
        }

        /// <summary>
        /// The load runs to completion before this returns. An exception from the service leaves
        /// Load at once, and the callback never runs. In RIA the load finishes later, the callback
        /// runs then, and an error is kept on the operation.
        /// </summary>
        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, Action<LoadOperation<TEntity>> callback, object userState) where TEntity : Entity
        {
            var set = EntityContainer.GetEntitySet<TEntity>();
            var loaded = ((IEnumerable)domainClient.Invoke(query.QueryName, query.Parameters)).Cast<Entity>().Select(set.Merge).Cast<TEntity>().ToList();
            var operation = new LoadOperation<TEntity>(loaded);
            if (callback != null)
                callback(operation);
            return operation;
        }

        /// <summary>
        /// A service error is kept on the operation; the callback still runs, and then the error is
        /// thrown, since nothing marks it handled.
        /// </summary>
        protected InvokeOperation InvokeOperation(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation> callback, object userState)
        {
            var operation = new InvokeOperation();
            try
            {
                domainClient.Invoke(operationName, parameters);
            }
            catch (Exception e)
            {
                operation.Error = e;
            }
            if (callback != null)
                callback(operation);
            if (operation.Error != null)
                ExceptionDispatchInfo.Throw(operation.Error);
            return operation;
        }

        /// <summary>
        /// Nothing is sent to the service and no SubmitOperation is returned; only each loaded
        /// entity's recorded originals are dropped. RIA's SubmitChanges sends the pending changes
        /// to the domain service asynchronously.
        /// </summary>
        public void SubmitChanges()
        {
            foreach (var entity in EntityContainer.Entities)
                entity.AcceptChanges();
        }

        public void RejectChanges()
        {
            foreach (var entity in EntityContainer.Entities)
                entity.RejectChanges();
        }
    }

    public abstract class DomainClient
    {
        internal abstract object Invoke(string operationName, IDictionary<string, object> parameters);
    }

    /// <summary>
    /// Maps the service URI the way RIA names endpoints ("SilentWebsite-Web-Services-SilentService.svc"
    /// is the type SilentWebsite.Web.Services.SilentService) and calls its method named by the
    /// operation, binding the arguments by parameter name.
    /// </summary>
    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private readonly Type serviceType;

        public WebDomainClient(Uri serviceUri)
        {
            var typeName = serviceUri.OriginalString.Replace(".svc", "").Replace('-', '.');
            for (var assembly = typeName; serviceType == null && assembly.Contains('.'); assembly = assembly.Substring(0, assembly.LastIndexOf('.')))
                serviceType = Type.GetType(typeName + ", " + assembly);
            if (serviceType == null)
                throw new InvalidOperationException("No domain service answers at " + serviceUri + ".");
        }

        internal override object Invoke(string operationName, IDictionary<string, object> parameters)
        {
            var method = serviceType.GetMethod(operationName);
            var arguments = method.GetParameters().Select(p => Copy(parameters[p.Name])).ToArray();
            var result = method.Invoke(Activator.CreateInstance(serviceType), BindingFlags.DoNotWrapExceptions, null, arguments, null);
            var entities = result as IEnumerable;
            return entities == null ? result : entities.Cast<object>().Select(Copy).ToList();
        }

        private static object Copy(object value)
        {
            if (!(value is Entity))
                return value;
            var serializer = new DataContractSerializer(value.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return serializer.ReadObject(stream);
            }
        }
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public class WebContextBase
    {
        /// <summary>
        /// A new context becomes the current one.
        /// </summary>
        public WebContextBase()
        {
            Current = this;
        }

        public static WebContextBase Current { get; private set; }
    }
}

namespace System.ComponentModel.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }
}

namespace System.ServiceModel.Web
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class WebGetAttribute : Attribute
    {
    }
}
