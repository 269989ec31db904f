/*
 * Holds one SilentContext behind a lazily created shared instance. Commit submits the pending
 * changes, and Rollback rejects them and swaps in a fresh context.
 */
using System;
using SilentWebsite.Model.Contracts;
using SilentWebsite.Web.Services;

namespace SilentWebsite.Model.Services
{
    public class ServicesUnitOfWork : IUnitOfWork<SilentContext>
    {
        private static readonly Lazy<ServicesUnitOfWork> lazy = new Lazy<ServicesUnitOfWork>();
        public static ServicesUnitOfWork Current
        {
            get { return lazy.Value; }
        }

        public SilentContext Entity { get; private set; }

        public ServicesUnitOfWork()
        {
            this.Entity = new SilentContext();
        }

        public bool Commit()
        {
            this.Entity.SubmitChanges();
            return true;
        }

        public void Rollback()
        {
            // Discard changes and create a new context
            this.Entity.RejectChanges();
            // Entity now refers to a new context, so callers should read Current.Entity at each
            // use, as the service clients do, rather than keep an old reference.
            this.Entity = new SilentContext();
        }
    }
}
