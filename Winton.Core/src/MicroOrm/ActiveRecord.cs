/*
 * Base record type for a small ORM layer. ActiveRecordBase provides an error list, audit fields,
 * message hooks and lifecycle hooks; each hook succeeds by default. Its two subclasses differ only
 * in which database cache key they report. A model class overrides only the hooks it needs, and
 * every other hook returns true without side effects.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Winton.Core.MicroOrm
{
    /// <summary>
    /// Under MemberSerialization.OptIn, Json.NET serializes only members marked JsonProperty, and
    /// none of the members declared in this file carry it.
    /// </summary>
    [Winton.Core.MicroOrm.ExplicitColumnsAttribute]
    [Newtonsoft.Json.JsonObjectAttribute(Newtonsoft.Json.MemberSerialization.OptIn)]
    public class ActiveRecordBase
    {
        /// <summary>
        /// Returned by ActiveRecord.GetDbCacheKey. The Cust constant below is what ActiveRecordCust
        /// returns.
        /// </summary>
        public const String DefaultCacheKey = ":WintonPerHttpDataBase:";

        public const String DefaultCustDbCacheKey = ":WintonPerHttpDataBaseCust:";

        public ActiveRecordBase()
        {
            // Errors starts as an empty list rather than null, so messages can be added right
            // after construction.
            Errors = new List<string>();
        }

        /// <summary>
        /// Virtual, so code holding an ActiveRecordBase reference gets the subclass's key. The base
        /// class itself returns an empty string.
        /// </summary>
        public virtual String GetDbCacheKey()
        {
            return "";
        }

        public List<String> Errors { get; set; }

        public int? DeltaType { get; set; }

        public virtual String CreatorId { get; set; }
        public virtual String EditorId { get; set; }
        public virtual DateTime? CreateAt { get; set; }
        public virtual DateTime? EditAt { get; set; }

        /// <summary>
        /// By default the message passes through and the exception is ignored. Overrides can use
        /// the exception to build a more specific message.
        /// </summary>
        public virtual String GetSaveErrorMsg(String error, Exception ex)
        {
            return error;
        }

        public virtual String GetDestroyErrorMsg(string error, Exception ex)
        {
            return error;
        }

        public virtual bool ValidationWhenSave(bool isNew)
        {
            return true;
        }

        /// <summary>
        /// Uses local time from DateTime.Now, not UTC. Only CreateAt is stamped here, and CreatorId
        /// is left untouched.
        /// </summary>
        public virtual void SetInsertProperty()
        {
            CreateAt = DateTime.Now;
        }

        public virtual void SetUpdateProperty()
        {
            this.EditAt = DateTime.Now;
        }

        public virtual bool BeforeInsert()
        {
            return true;
        }

        public virtual bool BeforeUpdate()
        {
            return true;
        }

        public virtual bool SaveRelation(bool isNew)
        {
            return true;
        }
        public virtual bool AfterInsert()
        {
            return true;
        }


        public virtual bool AfterUpdate()
        {
            return true;
        }

        public virtual bool BeforeDestroy()
        {
            return true;
        }

        public virtual bool DestroyRelation()
        {
            return true;
        }

        public virtual bool AfterDestroy()
        {
            return true;
        }

    }

    public class ActiveRecord : ActiveRecordBase
    {
        /// <summary>
        /// Static, so the key can be read from the type without an instance. The GetDbCacheKey
        /// override exposes the same value through a base reference.
        /// </summary>
        public static String DbCacheKey
        {
            get
            {
                return DefaultCacheKey;
            }
        }
        public override String GetDbCacheKey()
        {
            return DbCacheKey;
        }
    }
    public class ActiveRecordCust : ActiveRecordBase
    {
        public static String DbCacheKey
        {
            get
            {
                return DefaultCustDbCacheKey;
            }
        }
        public override String GetDbCacheKey()
        {
            return DbCacheKey;
        }
    }
}
