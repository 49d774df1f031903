/*
 * A typed list of Data entries built on CollectionBase. The response data's _Data property turns
 * it into an array with ToArray when writing XML and rebuilds it with FromArray when reading.
 * Items go through the base List wrapper, whose validation hooks reject a null item. The nested
 * Enumerator wraps the base enumerator and casts each element back to the entry type.
 */
namespace NetHameshpatDll.Responses.Body.GetCaseSides {
    using System;
    
    
    /// <summary>
    ///GetPartiesByCaseResponseResponseDataDataCollection 的强类型集合。
    ///</summary>
    public  class GetPartiesByCaseResponseResponseDataDataCollection : System.Collections.CollectionBase {
        
        /// <summary>
        ///Item 的默认属性。
        ///</summary>
        public virtual GetPartiesByCaseResponseResponseDataData this[int index] { 
            get {
                // Indexing goes through List, so an index below 0, or at Count or above, throws
                // ArgumentOutOfRangeException rather than returning null.
                return ((GetPartiesByCaseResponseResponseDataData)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        
        /// <summary>
        ///一个方法，可将类型化集合中的元素复制到与它元素类型相同的新分配数组。
        ///</summary>
        /// <returns>一个实例了与此集合元素类型相同的数组。</returns>
        public static GetPartiesByCaseResponseResponseDataData[] ToArray(GetPartiesByCaseResponseResponseDataDataCollection GetPartiesByCaseResponseResponseDataDataCollection)
        {
            // A null collection gives null, while an empty collection gives a zero-length array.
            if ((GetPartiesByCaseResponseResponseDataDataCollection == null)) {
                return null;
            }
            // ToArray with the element type allocates a fresh array of that exact type, so later
            // writes to the array leave the collection unchanged.
            return ((GetPartiesByCaseResponseResponseDataData[])(GetPartiesByCaseResponseResponseDataDataCollection.InnerList.ToArray(typeof(GetPartiesByCaseResponseResponseDataData))));
        }
        
        /// <summary>
        ///由数组创建一个新的集合。
        ///</summary>
        public static GetPartiesByCaseResponseResponseDataDataCollection FromArray(GetPartiesByCaseResponseResponseDataData[] Array)
        {
            GetPartiesByCaseResponseResponseDataDataCollection collection = new GetPartiesByCaseResponseResponseDataDataCollection();
            // A null input still yields an empty collection, so the _Data setter never leaves the
            // field null; setting _Data to null and reading it back gives a zero-length array, not
            // null.
            if ((Array == null)) {
                return collection;
            }
            // Each element is appended in order through Add, so an array of three entries lands at
            // indexes 0, 1 and 2; a null element fails validation and throws.
            for (int index = 0; index < Array.GetLength(0); index++) {
                collection.Add(Array[index]);
            }
            return collection;
        }
        
        /// <summary>
        ///将元素添加到集合的末尾。
        ///</summary>
        public virtual int Add(GetPartiesByCaseResponseResponseDataData GetPartiesByCaseResponseResponseDataData)
        {
            return List.Add(GetPartiesByCaseResponseResponseDataData);
        }
        
        /// <summary>
        ///返回循环访问集合的强类型枚举数。
        ///</summary>
        public virtual GetPartiesByCaseResponseResponseDataDataCollection.Enumerator GetEnumerator()
        {
            return new GetPartiesByCaseResponseResponseDataDataCollection.Enumerator(this);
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
        public static GetPartiesByCaseResponseResponseDataDataCollection FromXml(string Xml)
        {
            return ((GetPartiesByCaseResponseResponseDataDataCollection)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(GetPartiesByCaseResponseResponseDataDataCollection))));
        }

        /// <summary>
        ///Enumerator 的强类型枚举数。
        ///</summary>
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;

            public Enumerator (GetPartiesByCaseResponseResponseDataDataCollection Collection)
            {
                // The cast makes this call the base GetEnumerator; calling the typed one here
                // would build another Enumerator and recurse without end.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            /// <summary>
            ///枚举数的当前元素。
            ///</summary>
            public virtual GetPartiesByCaseResponseResponseDataData Current {
                get {
                    // Before the first MoveNext, or after MoveNext has returned false, the base
                    // enumerator throws InvalidOperationException here.
                    return ((GetPartiesByCaseResponseResponseDataData)(_enumerator.Current));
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
