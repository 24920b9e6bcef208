// Stand-in for WCF RIA Services' server library: the domain service base classes the web project derives from.
using System;
using System.Data.Entity.Core.Objects;

namespace System.ServiceModel.DomainServices.Server
{
    public abstract class DomainService : IDisposable
    {
        public virtual void Dispose()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }
}

namespace System.ServiceModel.DomainServices.EntityFramework
{
    public abstract class LinqToEntitiesDomainService<TContext> : Server.DomainService where TContext : ObjectContext, new()
    {
        private TContext objectContext;

        protected TContext ObjectContext
        {
            get { return this.objectContext ?? (this.objectContext = new TContext()); }
        }

        public override void Dispose()
        {
            this.objectContext?.Dispose();
        }
    }
}
