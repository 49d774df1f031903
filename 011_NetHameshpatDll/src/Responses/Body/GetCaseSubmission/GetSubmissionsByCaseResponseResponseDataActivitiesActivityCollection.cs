/*
 * A typed list of activity entries built on CollectionBase. ToArray and FromArray convert between
 * the list and a plain array. Xml and FromXml hand the list itself to the library's Serializer,
 * passing this.GetType() so that a subclass is given as its own type. Edits and lookups go through
 * the base List wrapper, where the base validation hooks run and refuse null items, while ToArray
 * reads InnerList directly. The nested Enumerator keeps a base enumerator and casts each element
 * on the way out.
 */
namespace NetHameshpatDll.Responses.Body.GetCaseSubmission {
    using System;
    
    
    /// <summary>
    ///GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection 的强类型集合。
    ///</summary>
    public  class GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection : System.Collections.CollectionBase {
        
        /// <summary>
        ///Item 的默认属性。
        ///</summary>
        public virtual GetSubmissionsByCaseResponseResponseDataActivitiesActivity this[int index] { 
            get {
                // Reading an index outside 0 to Count - 1 throws ArgumentOutOfRangeException; with
                // three items, index 3 is already out of range.
                return ((GetSubmissionsByCaseResponseResponseDataActivitiesActivity)(List[index]));
            }
            set {
                // Assigning through List runs the base validation, so a null value throws instead
                // of leaving a gap.
                List[index] = value;
            }
        }
        
        /// <summary>
        ///一个方法，可将类型化集合中的元素复制到与它元素类型相同的新分配数组。
        ///</summary>
        /// <returns>一个实例了与此集合元素类型相同的数组。</returns>
        public static GetSubmissionsByCaseResponseResponseDataActivitiesActivity[] ToArray(GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection)
        {
            if ((GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection == null)) {
                // Null in gives null out, so callers that need an array should check for it; an
                // empty collection gives a zero-length array.
                return null;
            }
            return ((GetSubmissionsByCaseResponseResponseDataActivitiesActivity[])(GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection.InnerList.ToArray(typeof(GetSubmissionsByCaseResponseResponseDataActivitiesActivity))));
        }
        
        /// <summary>
        ///由数组创建一个新的集合。
        ///</summary>
        public static GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection FromArray(GetSubmissionsByCaseResponseResponseDataActivitiesActivity[] Array)
        {
            GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection collection = new GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection();
            if ((Array == null)) {
                // The result is a fresh collection in every case, empty when the array is null, so
                // a null passed through FromArray and then ToArray comes back as an empty array
                // rather than null.
                return collection;
            }
            // GetLength(0) is the length of this one-dimensional array, and items keep the array
            // order. A null element makes Add throw partway, so nothing is returned.
            for (int index = 0; index < Array.GetLength(0); index++) {
                collection.Add(Array[index]);
            }
            return collection;
        }
        
        /// <summary>
        ///将元素添加到集合的末尾。
        ///</summary>
        public virtual int Add(GetSubmissionsByCaseResponseResponseDataActivitiesActivity GetSubmissionsByCaseResponseResponseDataActivitiesActivity)
        {
            // The return value is the index the item landed at, which is Count - 1 after the call.
            return List.Add(GetSubmissionsByCaseResponseResponseDataActivitiesActivity);
        }
        
        /// <summary>
        ///将另一个集合的元素添加到集合的末尾。
        ///</summary>
        public virtual void AddRange(GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection)
        {
            // The argument's typed enumerator is used through the IEnumerator interface. A null
            // argument throws, and passing this collection itself makes MoveNext throw after the
            // first add because the list has changed.
            System.Collections.IEnumerator enumerator = GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                GetSubmissionsByCaseResponseResponseDataActivitiesActivity item = ((GetSubmissionsByCaseResponseResponseDataActivitiesActivity)(enumerator.Current));
                List.Add(item);
            }
        }
        
        /// <summary>
        ///确定元素是否在集合中。
        ///</summary>
        public virtual bool Contains(GetSubmissionsByCaseResponseResponseDataActivitiesActivity GetSubmissionsByCaseResponseResponseDataActivitiesActivity)
        {
            // Matching uses the element's Equals, so unless the activity type overrides it, only
            // the same instance is found.
            return List.Contains(GetSubmissionsByCaseResponseResponseDataActivitiesActivity);
        }
        
        /// <summary>
        ///从集合中移除元素。
        ///</summary>
        public virtual void Remove(GetSubmissionsByCaseResponseResponseDataActivitiesActivity GetSubmissionsByCaseResponseResponseDataActivitiesActivity)
        {
            // Removing an activity that is not in the list throws ArgumentException from
            // CollectionBase, so call Contains first when the item may be absent.
            List.Remove(GetSubmissionsByCaseResponseResponseDataActivitiesActivity);
        }
        
        /// <summary>
        ///将元素插入集合的指定索引处。
        ///</summary>
        public virtual void Insert(int index, GetSubmissionsByCaseResponseResponseDataActivitiesActivity GetSubmissionsByCaseResponseResponseDataActivitiesActivity)
        {
            // Index Count is allowed and appends, and anything past it throws, so inserting into
            // an empty list works only at index 0.
            List.Insert(index, GetSubmissionsByCaseResponseResponseDataActivitiesActivity);
        }
        
        /// <summary>
        ///返回元素在集合中的索引。
        ///</summary>
        public virtual int IndexOf(GetSubmissionsByCaseResponseResponseDataActivitiesActivity GetSubmissionsByCaseResponseResponseDataActivitiesActivity)
        {
            return List.IndexOf(GetSubmissionsByCaseResponseResponseDataActivitiesActivity);
        }
        
        /// <summary>
        ///返回循环访问集合的强类型枚举数。
        ///</summary>
        public virtual GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection.Enumerator GetEnumerator()
        {
            return new GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection.Enumerator(this);
        }
        
        /// <summary>
        ///当前的 Xml 字符串
        ///</summary>
        public virtual string Xml
        {
            get {
                return NetHameshpatDll.Util.Serializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///当前的 Xml 字符串
        ///</summary>
        public static GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection FromXml(string Xml)
        {
            return ((GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection))));
        }

        /// <summary>
        ///Enumerator 的强类型枚举数。
        ///</summary>
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;

            public Enumerator (GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection Collection)
            {
                // The cast reaches the base GetEnumerator; calling the typed version from here
                // would build Enumerators without end.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            /// <summary>
            ///枚举数的当前元素。
            ///</summary>
            public virtual GetSubmissionsByCaseResponseResponseDataActivitiesActivity Current {
                get {
                    // Throws InvalidOperationException before the first MoveNext and after
                    // MoveNext returns false.
                    return ((GetSubmissionsByCaseResponseResponseDataActivitiesActivity)(_enumerator.Current));
                }
            }

            object System.Collections.IEnumerator.Current {
                get {
                    return Current;
                }
            }
            
            /// <summary>
            ///将枚举数设置在其初始化位置，该位置位于集合中第一个元素的前面。
            ///</summary>
            public virtual void Reset()
            {
                _enumerator.Reset();
            }
            
            /// <summary>
            ///将枚举数推进到集合中的下一个元素。
            ///</summary>
            /// <returns>如果枚举数成功地推进到下一个元素，则为 true；如果枚举数越过集合的结尾，则为 false。</returns>
            public virtual bool MoveNext()
            {
                return _enumerator.MoveNext();
            }
        }
    }
}
