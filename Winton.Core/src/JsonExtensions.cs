/*
 * Serializes objects to indented JSON with Json.NET, using camelCase names, ISO dates in local
 * time and no null values, and lets callers narrow or widen the serialized properties per class. A
 * JsonScope holds two maps from class name to property names. For each property Json.NET
 * discovers, JsonDynamicPropsContractResolver asks the scope whether that property stays ignored.
 * JsonSettingBase builds the settings around that resolver, and JsonExtension exposes them as
 * ToJsonNet and ToJsonNetResponse; the latter wraps the value in JsonResponseModel's Data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Winton.Core
{
    public class JsonScope
    {
        /// <summary>
        /// Keys are simple class names as given by MemberInfo.DeclaringType.Name; values are C#
        /// property names, not the camelCase JSON names.
        /// </summary>
        Dictionary<string, List<string>> IncludeScopes = new Dictionary<string, List<string>>();
        Dictionary<string, List<string>> OnlyScopes = new Dictionary<string, List<string>>();
        // just to make usage clearer
        JsonScope() { }
        public static JsonScope Only(string className, string props)
        {
            return new JsonScope().AddOnly(className, props);
        }
        public static JsonScope Include(string className, string props)
        {
            return new JsonScope().AddInclude(className, props);
        }
        public JsonScope AddOnly(string className, string props)
        {
            AddScope("only", className, props);
            return this;
        }
        public JsonScope AddInclude(string className, string props)
        {
            AddScope("include", className, props);
            return this;
        }
        /// <summary>
        /// Blank arguments are silently dropped. props is split on commas and trimmed, so "Id,
        /// Name" yields Id and Name; adding to a class that is already present merges and
        /// de-duplicates its list.
        /// </summary>
        void AddScope(string type, string className, string props)
        {
            //防呆
            if (string.IsNullOrWhiteSpace(type) || string.IsNullOrWhiteSpace(className) || string.IsNullOrWhiteSpace(props))
            {
                return;
            }

            var scopes = (type == "include" ? this.IncludeScopes : this.OnlyScopes);
            var propList = props.Split(',').Select(s => s.Trim()).ToList();
            if (!scopes.ContainsKey(className))
            {
                scopes.Add(className, propList);
            }
            else
            {
                scopes[className].AddRange(propList);
                scopes[className] = scopes[className].Distinct().ToList();
            }
            if (type == "include")
            {
                this.IncludeScopes = scopes;
            }
            else
            {
                this.OnlyScopes = scopes;
            }

        }//method

        private bool IgnoredByIncludes(string className, string propName)
        {
            bool ignored = true;
            var scopes = IncludeScopes[className];
            if (scopes != null && scopes.Count > 0)
            {
                if (scopes.Contains(propName))
                {
                    ignored = false;
                }
            }
            return ignored;
        }

        private bool IgnoredByOnlys(string className, string propName)
        {
            var ignored = false;
            var scopes = OnlyScopes[className];
            if (scopes != null && scopes.Count > 0)
            {
                if (!scopes.Contains(propName))
                {
                    ignored = true;
                }
            }
            return ignored;
        }


        /// <summary>
        /// ignored is Json.NET's own decision, e.g. true for a [JsonIgnore] property. A visible
        /// property of a class with an Only list is hidden unless it is listed; a hidden property
        /// of a class with an Include list is shown only if it is listed. Classes with no entry in
        /// the relevant map keep Json.NET's decision, so Only never reveals hidden properties and
        /// Include never hides visible ones.
        /// </summary>
        public bool IsPropIgnored(bool ignored, string className, string propName)
        {
            //已經是直接給 ignored,無需進一步動作
            if (ignored == false)
            {
                if (this.OnlyScopes.ContainsKey(className))
                {
                    return IgnoredByOnlys(className, propName);
                }
            }

            if (ignored == true)
            {
                if (this.IncludeScopes.ContainsKey(className))
                {
                    return IgnoredByIncludes(className, propName);
                }
            }

            return ignored;
        }

    }//class

    public class JsonDynamicPropsContractResolver : CamelCasePropertyNamesContractResolver
    {
        JsonScope Scope;
        public JsonDynamicPropsContractResolver(JsonScope scope = null)
        {
            Scope = scope;
        }

        protected override JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
        {
            JsonProperty property = base.CreateProperty(member, memberSerialization);
            if (Scope != null)
            {
                // Matching uses the declaring type, so a property inherited from a base class must
                // be listed under the base class name.
                var ignored = Scope.IsPropIgnored(property.Ignored, member.DeclaringType.Name, member.Name);
                property.Ignored = ignored;
            }
            return property;
        }
    }//class

    public class JsonSettingBase
    {
        public static JsonSerializerSettings GetSerializerSettings(JsonScope scope = null)
        {
            // Each call builds fresh settings around a resolver for the given scope; a null scope
            // leaves property selection to Json.NET.
            return (new JsonSerializerSettings
            {
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Local,
                NullValueHandling = NullValueHandling.Ignore,
                ContractResolver = new JsonDynamicPropsContractResolver(scope)
            });
        }
    }//class

    public static class JsonExtension
    {
        /// <summary>
        /// Json.Net serialize object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToJsonNet(this object obj, JsonScope scope = null)
        {
            return (JsonConvert.SerializeObject(obj, Formatting.Indented, JsonSettingBase.GetSerializerSettings(scope)));
        }
        /// <summary>
        /// Produces {"data": ..., "status": "200"}; Errors stays null and is dropped by
        /// NullValueHandling.Ignore.
        /// </summary>
        public static string ToJsonNetResponse(this object obj, JsonScope scope = null)
        {
            return (JsonConvert.SerializeObject(new JsonResponseModel()
            {
                Data = obj
            }, Formatting.Indented, JsonSettingBase.GetSerializerSettings(scope)));
        }

    }//class

}//ns
