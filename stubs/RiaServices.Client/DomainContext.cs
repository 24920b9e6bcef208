// Stand-in for WCF RIA Services' client library: the context that loads entities from the web server's
// stand-in (GET <service>/<query>, one XML element per entity) and the types the generated client names.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows;
using System.Xml.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class DomainContext
    {
        private readonly DomainClient domainClient;

        protected DomainContext(DomainClient domainClient)
        {
            this.domainClient = domainClient;
            this.EntityContainer = this.CreateEntityContainer();
        }

        public EntityContainer EntityContainer { get; }

        protected abstract EntityContainer CreateEntityContainer();

        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            // The queries take no parameters, so there are no values to validate.
        }

        /// <summary>
        /// Only the query name is kept here, and the parameters and both flags are ignored; RIA
        /// Services' EntityQuery carries them.
        /// </summary>
        protected EntityQuery<T> CreateQuery<T>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where T : Entity
        {
            return new EntityQuery<T> { QueryName = queryName };
        }

        /// <summary>Queries on a worker thread and completes on the synchronization context of the caller.</summary>
        public LoadOperation<T> Load<T>(EntityQuery<T> query) where T : Entity
        {
            var operation = new LoadOperation<T>();
            SynchronizationContext caller = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(state =>
            {
                List<Entity> loaded = null;
                Exception error = null;
                try
                {
                    loaded = this.domainClient.Query(query.QueryName, typeof(T));
                }
                catch (Exception e)
                {
                    error = e;
                }
                SendOrPostCallback complete = unused => operation.Complete(loaded?.Select(this.EntityContainer.GetEntitySet<T>().Load).ToList(), error);
                if (caller == null)
                {
                    complete(null);
                }
                else
                {
                    caller.Post(complete, null);
                }
            });
            return operation;
        }
    }

    public abstract class DomainClient
    {
        internal abstract List<Entity> Query(string queryName, Type entityType);
    }

    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private readonly Uri serviceUri;

        public WebDomainClient(Uri serviceUri)
        {
            this.serviceUri = serviceUri;
        }

        internal override List<Entity> Query(string queryName, Type entityType)
        {
            Uri service = this.serviceUri.IsAbsoluteUri ? this.serviceUri : new Uri(Application.Current.Host.Source, this.serviceUri);
            XElement result;
            try
            {
                using (WebResponse response = WebRequest.Create(service + "/" + queryName).GetResponse())
                {
                    result = XElement.Load(response.GetResponseStream());
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                throw new InvalidOperationException(new StreamReader(e.Response.GetResponseStream()).ReadToEnd(), e);
            }
            return result.Elements().Select(element =>
            {
                var entity = (Entity)Activator.CreateInstance(entityType);
                foreach (XElement member in element.Elements())
                {
                    var property = entityType.GetProperty(member.Name.LocalName);
                    if (property != null && property.IsDefined(typeof(DataMemberAttribute), false))
                    {
                        property.SetValue(entity, Convert.ChangeType(member.Value, property.PropertyType, CultureInfo.InvariantCulture));
                    }
                }
                return entity;
            }).ToList();
        }
    }

    public sealed class EntityQuery<T> where T : Entity
    {
        internal string QueryName;
    }

    public abstract class LoadOperation
    {
        public event EventHandler Completed;

        public bool IsComplete { get; private set; }

        public Exception Error { get; private set; }

        public bool HasError => this.Error != null;

        public IEnumerable<Entity> AllEntities { get; private set; } = new Entity[0];

        /// <summary>Raises Completed; an error is then thrown on, as nothing here handles it.</summary>
        internal void Complete(IEnumerable<Entity> entities, Exception error)
        {
            this.AllEntities = entities ?? this.AllEntities;
            this.Error = error;
            this.IsComplete = true;
            this.Completed?.Invoke(this, EventArgs.Empty);
            if (error != null)
            {
                throw error;
            }
        }
    }

    public sealed class LoadOperation<T> : LoadOperation where T : Entity
    {
        public IEnumerable<T> Entities => this.AllEntities.Cast<T>();
    }

    public sealed class QueryResult<T>
    {
    }

    public sealed class ChangeSetEntry
    {
    }

    public sealed class DomainServiceFault
    {
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public abstract class WebContextBase
    {
        protected WebContextBase()
        {
            Current = this;
        }

        public static WebContextBase Current { get; private set; }
    }
}
