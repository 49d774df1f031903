/*
 * Describes a controller, action and id route, with optional key/value data, and renders it as a
 * relative path. The constructors fill any part not given with an empty string, which ToString
 * relies on to decide how many segments to write. Data stays null until the first AddData call
 * creates it.
 */
using System;
using System.Collections.Generic;

namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiAction 
    {      
        public string Controller { get; set; }
        public string Action { get; set; }
        public string Id { get; set; }
     
        public Dictionary<string, string> Data { get; set; }
        
        public WebApiAction()
        {
            this.Controller = string.Empty;
            this.Action = string.Empty;
            this.Id = string.Empty;
        }

        public WebApiAction(string controller)
        {
            this.Controller = controller;
            this.Action = string.Empty;
            this.Id = string.Empty;
        }

        public WebApiAction(string controller, string action)
        {
            this.Controller = controller;
            this.Action = action;
            this.Id = string.Empty;
        }

        public WebApiAction(string controller, string action, string id)
        {
            this.Controller = controller;
            this.Action = action;
            this.Id = id;

        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key or a null key, so each key can be added only
        /// once.
        /// </summary>
        public void AddData(string key, string value)
        {
            if (Data == null)
                Data = new Dictionary<string,string>();

            Data.Add(key, value);
        }

        /// <summary>
        /// For example, with Controller "Cases": empty Action and Id give "/Cases"; Action "Get"
        /// with empty Id gives "/Cases/Get"; empty Action with Id "5" gives "/Cases//5". Data is
        /// never included in the path.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Id) && string.IsNullOrEmpty(this.Action))
                return string.Format("/{0}", this.Controller);

            if (string.IsNullOrEmpty(this.Id))
                return string.Format("/{0}/{1}", this.Controller, this.Action);

            return string.Format("/{0}/{1}/{2}", this.Controller, this.Action, this.Id);
        }
        
    }
}
