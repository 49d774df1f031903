namespace NetHameshpatDll.Responses.Body.GetCaseSides
{
    using System.Xml.Serialization;
    using System.Collections;
    using NetHameshpatDll.Util;
    using System;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPartiesByCaseResponseResponseDataData {
        
        private int __CasePartyID;
        
        private int __MotionID;
        
        private bool __MotionIDSpecified ;
        
        private int __CasePleaID;
        
        private bool __CasePleaIDSpecified ;
        
        private int __CaseLegalEntityID;
        
        private int __LegalEntityID;
        
        private int __PartyTypeID;
        
        private int __PartyID;
        
        private bool __PartyIDSpecified ;
        
        private int __OrdinalNumber;
        
        private bool __OrdinalNumberSpecified ;
        
        private string __PartyAlias;
        
        private int __ActivityStatusID;
        
        private string __InactivityReasonID;
        
        private bool __InactivityReasonIDSpecified ;
        
        private System.DateTime __ActivityStatusChangeDate;
        
        private bool __ActivityStatusChangeDateSpecified ;
        
        private string __CasePartyDesc;
        
        private bool __IsMainPartyType;
        
        private int __AssistantRoleID;
        
        private bool __AssistantRoleIDSpecified ;
        
        private string __TranslationLanguage;
        
        private int __FeeExemptionExistsID;
        
        private bool __FeeExemptionExistsIDSpecified ;
        
        private int __FeeExemptionRequestID;
        
        private bool __FeeExemptionRequestIDSpecified ;
        
        private string __FirstName;
        
        private string __LastName;
        
        private int __LegalEntityTypeID;
        
        private int __AuthenticationTypeID;
        
        private bool __AuthenticationTypeIDSpecified ;
        
        private string __LegalEntityNumber;
        
        private string __RepresentatedCaseLegalEntityID;
        
        private bool __RepresentatedCaseLegalEntityIDSpecified ;
        
        private string __PartyHierarchyTypeID;
        
        private bool __PartyHierarchyTypeIDSpecified ;
        
        private GetPartiesByCaseResponseResponseDataDataPartyProperties __PartyProperties;

        public int CasePartyID
        {
            get
            {
                return this.__CasePartyID;
            }
            set
            {
                this.__CasePartyID = value;
            }
        }

        public int MotionID
        {
            get
            {
                return this.__MotionID;
            }
            set
            {
                this.__MotionID = value;
                this.MotionIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MotionIDSpecified
        {
            get
            {
                return this.__MotionIDSpecified;
            }
            set
            {
                this.__MotionIDSpecified = value;
            }
        }

        public int CasePleaID
        {
            get
            {
                return this.__CasePleaID;
            }
            set
            {
                this.__CasePleaID = value;
                this.CasePleaIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CasePleaIDSpecified
        {
            get
            {
                return this.__CasePleaIDSpecified;
            }
            set
            {
                this.__CasePleaIDSpecified = value;
            }
        }

        public int CaseLegalEntityID
        {
            get
            {
                return this.__CaseLegalEntityID;
            }
            set
            {
                this.__CaseLegalEntityID = value;
            }
        }

        public int LegalEntityID
        {
            get
            {
                return this.__LegalEntityID;
            }
            set
            {
                this.__LegalEntityID = value;
            }
        }

        public int PartyTypeID
        {
            get
            {
                return this.__PartyTypeID;
            }
            set
            {
                this.__PartyTypeID = value;
            }
        }

        public int PartyID
        {
            get
            {
                return this.__PartyID;
            }
            set
            {
                this.__PartyID = value;
                this.PartyIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartyIDSpecified
        {
            get
            {
                return this.__PartyIDSpecified;
            }
            set
            {
                this.__PartyIDSpecified = value;
            }
        }

        public int OrdinalNumber
        {
            get
            {
                return this.__OrdinalNumber;
            }
            set
            {
                this.__OrdinalNumber = value;
                this.OrdinalNumberSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrdinalNumberSpecified
        {
            get
            {
                return this.__OrdinalNumberSpecified;
            }
            set
            {
                this.__OrdinalNumberSpecified = value;
            }
        }

        public string PartyAlias
        {
            get
            {
                return this.__PartyAlias;
            }
            set
            {
                this.__PartyAlias = value;
            }
        }

        public int ActivityStatusID
        {
            get
            {
                return this.__ActivityStatusID;
            }
            set
            {
                this.__ActivityStatusID = value;
            }
        }

        public string InactivityReasonID
        {
            get
            {
                return this.__InactivityReasonID;
            }
            set
            {
                this.__InactivityReasonID = value;
                this.InactivityReasonIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InactivityReasonIDSpecified
        {
            get
            {
                return this.__InactivityReasonIDSpecified;
            }
            set
            {
                this.__InactivityReasonIDSpecified = value;
            }
        }

        public System.DateTime ActivityStatusChangeDate
        {
            get
            {
                return this.__ActivityStatusChangeDate;
            }
            set
            {
                this.__ActivityStatusChangeDate = value;
                this.ActivityStatusChangeDateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityStatusChangeDateSpecified
        {
            get
            {
                return this.__ActivityStatusChangeDateSpecified;
            }
            set
            {
                this.__ActivityStatusChangeDateSpecified = value;
            }
        }

        public string CasePartyDesc
        {
            get
            {
                return this.__CasePartyDesc;
            }
            set
            {
                this.__CasePartyDesc = value;
            }
        }

        public bool IsMainPartyType
        {
            get
            {
                return this.__IsMainPartyType;
            }
            set
            {
                this.__IsMainPartyType = value;
            }
        }

        public int AssistantRoleID
        {
            get
            {
                return this.__AssistantRoleID;
            }
            set
            {
                this.__AssistantRoleID = value;
                this.AssistantRoleIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssistantRoleIDSpecified
        {
            get
            {
                return this.__AssistantRoleIDSpecified;
            }
            set
            {
                this.__AssistantRoleIDSpecified = value;
            }
        }

        public string TranslationLanguage
        {
            get
            {
                return this.__TranslationLanguage;
            }
            set
            {
                this.__TranslationLanguage = value;
            }
        }

        public int FeeExemptionExistsID
        {
            get
            {
                return this.__FeeExemptionExistsID;
            }
            set
            {
                this.__FeeExemptionExistsID = value;
                this.FeeExemptionExistsIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeeExemptionExistsIDSpecified
        {
            get
            {
                return this.__FeeExemptionExistsIDSpecified;
            }
            set
            {
                this.__FeeExemptionExistsIDSpecified = value;
            }
        }

        public int FeeExemptionRequestID
        {
            get
            {
                return this.__FeeExemptionRequestID;
            }
            set
            {
                this.__FeeExemptionRequestID = value;
                this.FeeExemptionRequestIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeeExemptionRequestIDSpecified
        {
            get
            {
                return this.__FeeExemptionRequestIDSpecified;
            }
            set
            {
                this.__FeeExemptionRequestIDSpecified = value;
            }
        }

        public string FirstName
        {
            get
            {
                return this.__FirstName;
            }
            set
            {
                this.__FirstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return this.__LastName;
            }
            set
            {
                this.__LastName = value;
            }
        }

        public int LegalEntityTypeID
        {
            get
            {
                return this.__LegalEntityTypeID;
            }
            set
            {
                this.__LegalEntityTypeID = value;
            }
        }

        public int AuthenticationTypeID
        {
            get
            {
                return this.__AuthenticationTypeID;
            }
            set
            {
                this.__AuthenticationTypeID = value;
                this.AuthenticationTypeIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthenticationTypeIDSpecified
        {
            get
            {
                return this.__AuthenticationTypeIDSpecified;
            }
            set
            {
                this.__AuthenticationTypeIDSpecified = value;
            }
        }

        public string LegalEntityNumber
        {
            get
            {
                return this.__LegalEntityNumber;
            }
            set
            {
                this.__LegalEntityNumber = value;
            }
        }

        public string RepresentatedCaseLegalEntityID
        {
            get
            {
                return this.__RepresentatedCaseLegalEntityID;
            }
            set
            {
                this.__RepresentatedCaseLegalEntityID = value;
                this.RepresentatedCaseLegalEntityIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepresentatedCaseLegalEntityIDSpecified
        {
            get
            {
                return this.__RepresentatedCaseLegalEntityIDSpecified;
            }
            set
            {
                this.__RepresentatedCaseLegalEntityIDSpecified = value;
            }
        }

        public string PartyHierarchyTypeID
        {
            get
            {
                return this.__PartyHierarchyTypeID;
            }
            set
            {
                this.__PartyHierarchyTypeID = value;
                this.PartyHierarchyTypeIDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartyHierarchyTypeIDSpecified
        {
            get
            {
                return this.__PartyHierarchyTypeIDSpecified;
            }
            set
            {
                this.__PartyHierarchyTypeIDSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PartyProperties", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public GetPartiesByCaseResponseResponseDataDataPartyProperties _PartyProperties
        {
            get
            {
                 return this.__PartyProperties;
            }
            set
            {
                this.__PartyProperties = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public GetPartiesByCaseResponseResponseDataDataPartyProperties PartyProperties
        {
            get
            {
                if ((this.__PartyProperties == null))
                {
                    this.__PartyProperties = new GetPartiesByCaseResponseResponseDataDataPartyProperties();
                }
                return this.__PartyProperties;
            }
            set
            {
                this.__PartyProperties = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, this.GetType());
            }
        }

        public static GetPartiesByCaseResponseResponseDataData FromXml(string Xml)
        {
            return ((GetPartiesByCaseResponseResponseDataData)(Serializer.FromXml(Xml, typeof(GetPartiesByCaseResponseResponseDataData))));
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPartiesByCaseResponseResponseDataDataPartyProperties {
        
        private GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection __PartyProperty;

        [System.Xml.Serialization.XmlElementAttribute("PartyProperty", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty[] _PartyProperty
        {
            get
            {
                 return GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection.ToArray(this.__PartyProperty);
            }
            set
            {
                this.__PartyProperty = GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection.FromArray(value);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection PartyProperty
        {
            get
            {
                if ((this.__PartyProperty == null))
                {
                    this.__PartyProperty = new GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection();
                }
                return this.__PartyProperty;
            }
            set
            {
                this.__PartyProperty = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, this.GetType());
            }
        }

        public static GetPartiesByCaseResponseResponseDataDataPartyProperties FromXml(string Xml)
        {
            return ((GetPartiesByCaseResponseResponseDataDataPartyProperties)(Serializer.FromXml(Xml, typeof(GetPartiesByCaseResponseResponseDataDataPartyProperties))));
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty {
        
        private int __PartyPropertyID;
        
        private string __PartyPropertyDesc;
        
        private int __IsMainPropertyID;

        public int PartyPropertyID
        {
            get
            {
                return this.__PartyPropertyID;
            }
            set
            {
                this.__PartyPropertyID = value;
            }
        }

        public string PartyPropertyDesc
        {
            get
            {
                return this.__PartyPropertyDesc;
            }
            set
            {
                this.__PartyPropertyDesc = value;
            }
        }

        public int IsMainPropertyID
        {
            get
            {
                return this.__IsMainPropertyID;
            }
            set
            {
                this.__IsMainPropertyID = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, this.GetType());
            }
        }

        public static GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty FromXml(string Xml)
        {
            return ((GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty)(Serializer.FromXml(Xml, typeof(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty))));
        }
    }
    
    public class GetPartiesByCaseResponseResponseDataDataCollection : CollectionBase {
                
        public virtual GetPartiesByCaseResponseResponseDataData this[int index] {
            get {
                return ((GetPartiesByCaseResponseResponseDataData)(List[index]));
            }
            set {
                List[index] = value;
            }
        }

        public static NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataData[] ToArray(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection GetPartiesByCaseResponseResponseDataDataCollection)
        {
            if ((GetPartiesByCaseResponseResponseDataDataCollection == null))
            {
                return null;
            }
            return ((NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataData[])(GetPartiesByCaseResponseResponseDataDataCollection.InnerList.ToArray(typeof(GetPartiesByCaseResponseResponseDataData))));
        }

        public static NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection FromArray(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataData[] Array)
        {
            NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection Collection = new NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection();
            if ((Array == null))
            {
                return Collection;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                Collection.Add(Array[i]);
            }
            return Collection;
        }

        public virtual int Add(GetPartiesByCaseResponseResponseDataData GetPartiesByCaseResponseResponseDataData)
        {
            return List.Add(GetPartiesByCaseResponseResponseDataData);
        }

        public virtual void AddRange(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection GetPartiesByCaseResponseResponseDataDataCollection)
        {
            System.Collections.IEnumerator Enumerator = GetPartiesByCaseResponseResponseDataDataCollection.GetEnumerator();
            for (
            ; Enumerator.MoveNext(); 
            )
            {
                NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataData Item = ((NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataData)(Enumerator.Current));
                List.Add(Item);
            }
        }

        public virtual bool Contains(GetPartiesByCaseResponseResponseDataData GetPartiesByCaseResponseResponseDataData)
        {
            return List.Contains(GetPartiesByCaseResponseResponseDataData);
        }

        public virtual void Remove(GetPartiesByCaseResponseResponseDataData GetPartiesByCaseResponseResponseDataData)
        {
            List.Remove(GetPartiesByCaseResponseResponseDataData);
        }

        public virtual void Insert(int index, GetPartiesByCaseResponseResponseDataData GetPartiesByCaseResponseResponseDataData)
        {
            List.Insert(index, GetPartiesByCaseResponseResponseDataData);
        }

        public virtual int IndexOf(GetPartiesByCaseResponseResponseDataData GetPartiesByCaseResponseResponseDataData)
        {
            return List.IndexOf(GetPartiesByCaseResponseResponseDataData);
        }

        public virtual NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection.Enumerator GetEnumerator()
        {
            return new NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection.Enumerator(this);
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, this.GetType());
            }
        }

        public static NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection FromXml(string Xml)
        {
            return ((NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection)(Serializer.FromXml(Xml, typeof(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection))));
        }
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataCollection Collection) {
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }

            public virtual NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataData Current {
                get {
                    return ((NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataData)(this._enumerator.Current));
                }
            }

            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }

            public virtual void Reset() {
                this._enumerator.Reset();
            }

            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    }
    
    public class GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection : System.Collections.CollectionBase {
        
        public virtual NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty this[int index] {
            get {
                return ((NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty)(List[index]));
            }
            set {
                List[index] = value;
            }
        }

        public static NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty[] ToArray(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection)
        {
            if ((GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection == null))
            {
                return null;
            }
            return ((NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty[])(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection.InnerList.ToArray(typeof(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty))));
        }

        public static NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection FromArray(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty[] Array)
        {
            NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection Collection = new NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection();
            if ((Array == null))
            {
                return Collection;
            }
            for (int i = 0; (i < Array.GetLength(0)); i = (i + 1))
            {
                Collection.Add(Array[i]);
            }
            return Collection;
        }

        public virtual int Add(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty)
        {
            return List.Add(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty);
        }

        public virtual void AddRange(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection)
        {
            System.Collections.IEnumerator Enumerator = GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection.GetEnumerator();
            for (
            ; Enumerator.MoveNext(); 
            )
            {
                NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty Item = ((NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty)(Enumerator.Current));
                List.Add(Item);
            }
        }

        public virtual bool Contains(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty)
        {
            return List.Contains(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty);
        }

        public virtual void Remove(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty)
        {
            List.Remove(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty);
        }

        public virtual void Insert(int index, GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty)
        {
            List.Insert(index, GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty);
        }

        public virtual int IndexOf(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty)
        {
            return List.IndexOf(GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty);
        }

        public virtual NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection.Enumerator GetEnumerator()
        {
            return new NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection.Enumerator(this);
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, this.GetType());
            }
        }

        public static NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection FromXml(string Xml)
        {
            return ((NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection)(Serializer.FromXml(Xml, typeof(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection))));
        }
        
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;
            
            public Enumerator(NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyPropertyCollection Collection) {
                this._enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }

            public virtual NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty Current {
                get {
                    return ((NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataDataPartyPropertiesPartyProperty)(this._enumerator.Current));
                }
            }

            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }

            public virtual void Reset() {
                this._enumerator.Reset();
            }

            public virtual bool MoveNext() {
                return this._enumerator.MoveNext();
            }
        }
    }
}
