using System;
using Newtonsoft.Json;
using SQLite;

namespace Syrovex.NewsApp.Model
{
    /// <summary>
    /// A row of the local database, addressed by its int id (the server's id where it has one).
    /// </summary>
    public abstract partial class CBaseModel : IModel
    {
        [PrimaryKey]
        public int Id { get; set; }

        public virtual string GetInfo() => $"{GetType().Name} {Id}";
    }

    /// <summary>
    /// A row that also has the server's guid. Members marked [JsonIgnore] are the app's own state,
    /// which a fresh copy from the server does not carry.
    /// </summary>
    public abstract partial class CExternalModel : CBaseModel
    {
        [Indexed]
        public string Guid { get; set; } = string.Empty;

        public override string GetInfo() => $"{base.GetInfo()} {Guid}";
    }
}
