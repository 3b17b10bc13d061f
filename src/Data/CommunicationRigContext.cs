/*
 * Entity Framework context that takes its connection from the CommunicationRigContext config entry
 * and exposes the Signals table.
 */
using System.Data.Entity;
using CommunicationRig.Models;

namespace CommunicationRig.Data
{
    public class CommunicationRigContext : DbContext
    {
        public CommunicationRigContext() : base("name=CommunicationRigContext") { }

        public DbSet<Signal> Signals { get; set; }
    }
}
