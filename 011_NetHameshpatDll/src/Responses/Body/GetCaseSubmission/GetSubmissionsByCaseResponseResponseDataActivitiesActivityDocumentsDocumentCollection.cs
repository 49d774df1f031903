/*
 * A typed list of document entries on top of CollectionBase. Callers fill it with Add, AddRange or
 * Insert, read it by index or with the typed Enumerator, and convert it with the static ToArray
 * and FromArray; Xml and FromXml pass the list to the library's Serializer. Writes and lookups go
 * through the base List wrapper, whose validation rejects null documents, while ToArray copies
 * straight from InnerList. An Enumerator must not be used after the list changes, because the base
 * enumerator it wraps stops working once the list is modified.
 */
namespace NetHameshpatDll.Responses.Body.GetCaseSubmission {
    using System;
    
    
    /// <summary>
    ///GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection 的强类型集合。
    ///</summary>
    public  class GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection : System.Collections.CollectionBase {
        
        /// <summary>
        ///Item 的默认属性。
        ///</summary>
        public virtual GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument this[int index] { 
            get {
                // The element is cast back from object to the document type; indexes outside 0 to
                // Count - 1 throw ArgumentOutOfRangeException from the base list.
                return ((GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        ///一个方法，可将类型化集合中的元素复制到与它元素类型相同的新分配数组。
        ///</summary>
        /// <returns>一个实例了与此集合元素类型相同的数组。</returns>
        public static GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument[] ToArray(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection)
        {
            if ((GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection == null)) {
                return null;
            }
            // ToArray with a Type allocates an array of exactly that element type and copies the
            // items in list order.
            return ((GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument[])(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection.InnerList.ToArray(typeof(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument))));
        }
        
        /// <summary>
        ///由数组创建一个新的集合。
        ///</summary>
        public static GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection FromArray(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument[] Array)
        {
            GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection collection = new GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection();
            if ((Array == null)) {
                // An empty collection comes back for a null array, so this method always returns
                // an instance.
                return collection;
            }
            for (int index = 0; index < Array.GetLength(0); index++) {
                // Each document is appended with Add in array order, so for an array of two the
                // collection ends with Count 2 and the same order.
                collection.Add(Array[index]);
            }
            return collection;
        }
        
        /// <summary>
        ///将元素添加到集合的末尾。
        ///</summary>
        public virtual int Add(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument)
        {
            return List.Add(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument);
        }
        
        /// <summary>
        ///将另一个集合的元素添加到集合的末尾。
        ///</summary>
        public virtual void AddRange(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection)
        {
            // Walks the argument with its typed Enumerator. The argument must be non-null and must
            // not be this collection, because each Add changes the list and the next MoveNext
            // would throw.
            System.Collections.IEnumerator enumerator = GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument item = ((GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument)(enumerator.Current));
                // Each item goes through List.Add, so the same validation as Add applies; a null
                // item in the source stops the copy partway, with the earlier items already added.
                List.Add(item);
            }
        }
        
        /// <summary>
        ///确定元素是否在集合中。
        ///</summary>
        public virtual bool Contains(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument)
        {
            // Lookup uses the document's Equals, which is reference identity unless the document
            // type overrides it.
            return List.Contains(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument);
        }
        
        /// <summary>
        ///从集合中移除元素。
        ///</summary>
        public virtual void Remove(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument)
        {
            // If the document is not found, CollectionBase throws ArgumentException; otherwise
            // only its first occurrence is removed.
            List.Remove(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument);
        }
        
        /// <summary>
        ///将元素插入集合的指定索引处。
        ///</summary>
        public virtual void Insert(int index, GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument)
        {
            // Later items shift up by one; the index must be between 0 and Count, so Insert(Count,
            // d) is the same as Add.
            List.Insert(index, GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument);
        }
        
        /// <summary>
        ///返回元素在集合中的索引。
        ///</summary>
        public virtual int IndexOf(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument)
        {
            return List.IndexOf(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument);
        }
        
        /// <summary>
        ///返回循环访问集合的强类型枚举数。
        ///</summary>
        public virtual GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection.Enumerator GetEnumerator()
        {
            return new GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection.Enumerator(this);
        }
        
        /// <summary>
        ///当前的 Xml 字符串
        ///</summary>
        public virtual string Xml
        {
            get {
                // Passes the runtime type rather than a fixed one, so for a subclass the
                // Serializer is given the subclass type.
                return NetHameshpatDll.Util.Serializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///当前的 Xml 字符串
        ///</summary>
        public static GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection FromXml(string Xml)
        {
            // The cast throws InvalidCastException if Serializer returns another type, while a
            // null result passes through unchanged.
            return ((GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection))));
        }

        /// <summary>
        ///Enumerator 的强类型枚举数。
        ///</summary>
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;

            public Enumerator (GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection Collection)
            {
                // Going through CollectionBase picks the base enumerator; the typed GetEnumerator
                // would construct another Enumerator and recurse.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            /// <summary>
            ///枚举数的当前元素。
            ///</summary>
            public virtual GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument Current {
                get {
                    // Before the first MoveNext, or after MoveNext returns false, the base
                    // enumerator throws InvalidOperationException.
                    return ((GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument)(_enumerator.Current));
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
                // Returns true while an item remains, so with three documents the fourth call
                // returns false.
                return _enumerator.MoveNext();
            }
        }
    }
}
