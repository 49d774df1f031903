/*
 * A typed, editable list of case-party entries on top of CollectionBase. Static ToArray and
 * FromArray convert it to and from plain arrays, and Xml and FromXml pass the list through the
 * library's Serializer. Every add, insert, remove and lookup goes through the base List wrapper,
 * so the base validation runs and null entries are refused. The nested Enumerator adapts the base
 * enumerator so callers iterate with the party type directly.
 */
namespace NetHameshpatDll.Responses.Body.GetCaseSubmission {
    using System;
    
    
    /// <summary>
    ///CasePartiesInCaseCasePartyCollection 的强类型集合。
    ///</summary>
    public  class CasePartiesInCaseCasePartyCollection : System.Collections.CollectionBase {
        
        /// <summary>
        ///Item 的默认属性。
        ///</summary>
        public virtual CasePartiesInCaseCaseParty this[int index] { 
            get {
                return ((CasePartiesInCaseCaseParty)(List[index]));
            }
            set {
                // Replacing an item keeps Count unchanged; the index must already exist, so index
                // Count throws here, unlike with Insert.
                List[index] = value;
            }
        }
        
        /// <summary>
        ///一个方法，可将类型化集合中的元素复制到与它元素类型相同的新分配数组。
        ///</summary>
        /// <returns>一个实例了与此集合元素类型相同的数组。</returns>
        public static CasePartiesInCaseCaseParty[] ToArray(CasePartiesInCaseCasePartyCollection CasePartiesInCaseCasePartyCollection)
        {
            if ((CasePartiesInCaseCasePartyCollection == null)) {
                // ToArray(null) returns null, while an empty collection yields a zero-length
                // array.
                return null;
            }
            return ((CasePartiesInCaseCaseParty[])(CasePartiesInCaseCasePartyCollection.InnerList.ToArray(typeof(CasePartiesInCaseCaseParty))));
        }
        
        /// <summary>
        ///由数组创建一个新的集合。
        ///</summary>
        public static CasePartiesInCaseCasePartyCollection FromArray(CasePartiesInCaseCaseParty[] Array)
        {
            CasePartiesInCaseCasePartyCollection collection = new CasePartiesInCaseCasePartyCollection();
            // FromArray never returns null: a null array gives an empty collection.
            if ((Array == null)) {
                return collection;
            }
            for (int index = 0; index < Array.GetLength(0); index++) {
                collection.Add(Array[index]);
            }
            return collection;
        }
        
        /// <summary>
        ///将元素添加到集合的末尾。
        ///</summary>
        public virtual int Add(CasePartiesInCaseCaseParty CasePartiesInCaseCaseParty)
        {
            // Returns the new item's position, so the first Add on an empty list returns 0 and the
            // next returns 1.
            return List.Add(CasePartiesInCaseCaseParty);
        }
        
        /// <summary>
        ///将另一个集合的元素添加到集合的末尾。
        ///</summary>
        public virtual void AddRange(CasePartiesInCaseCasePartyCollection CasePartiesInCaseCasePartyCollection)
        {
            // The argument must not be null and should be a different collection: adding to the
            // list being walked changes its version, and the next MoveNext throws.
            System.Collections.IEnumerator enumerator = CasePartiesInCaseCasePartyCollection.GetEnumerator();
            while (enumerator.MoveNext()) {
                CasePartiesInCaseCaseParty item = ((CasePartiesInCaseCaseParty)(enumerator.Current));
                List.Add(item);
            }
        }
        
        /// <summary>
        ///确定元素是否在集合中。
        ///</summary>
        public virtual bool Contains(CasePartiesInCaseCaseParty CasePartiesInCaseCaseParty)
        {
            // Contains, IndexOf and Remove compare by the element's Equals, and IndexOf gives -1
            // when nothing matches.
            return List.Contains(CasePartiesInCaseCaseParty);
        }
        
        /// <summary>
        ///从集合中移除元素。
        ///</summary>
        public virtual void Remove(CasePartiesInCaseCaseParty CasePartiesInCaseCaseParty)
        {
            // Only the first matching entry is removed; if none matches, CollectionBase throws
            // ArgumentException rather than ignoring the call.
            List.Remove(CasePartiesInCaseCaseParty);
        }
        
        /// <summary>
        ///将元素插入集合的指定索引处。
        ///</summary>
        public virtual void Insert(int index, CasePartiesInCaseCaseParty CasePartiesInCaseCaseParty)
        {
            // Valid indexes run from 0 to Count, and inserting at Count appends, so with two items
            // Insert(2, p) puts p last.
            List.Insert(index, CasePartiesInCaseCaseParty);
        }
        
        /// <summary>
        ///返回元素在集合中的索引。
        ///</summary>
        public virtual int IndexOf(CasePartiesInCaseCaseParty CasePartiesInCaseCaseParty)
        {
            return List.IndexOf(CasePartiesInCaseCaseParty);
        }
        
        /// <summary>
        ///返回循环访问集合的强类型枚举数。
        ///</summary>
        public virtual CasePartiesInCaseCasePartyCollection.Enumerator GetEnumerator()
        {
            return new CasePartiesInCaseCasePartyCollection.Enumerator(this);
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
        public static CasePartiesInCaseCasePartyCollection FromXml(string Xml)
        {
            return ((CasePartiesInCaseCasePartyCollection)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(CasePartiesInCaseCasePartyCollection))));
        }

        /// <summary>
        ///Enumerator 的强类型枚举数。
        ///</summary>
        public class Enumerator : System.Collections.IEnumerator {
            
            private System.Collections.IEnumerator _enumerator;

            public Enumerator (CasePartiesInCaseCasePartyCollection Collection)
            {
                // Casting to CollectionBase selects the base enumerator; the typed GetEnumerator
                // would create a new Enumerator and recurse.
                _enumerator = ((System.Collections.CollectionBase)(Collection)).GetEnumerator();
            }
            
            /// <summary>
            ///枚举数的当前元素。
            ///</summary>
            public virtual CasePartiesInCaseCaseParty Current {
                get {
                    return ((CasePartiesInCaseCaseParty)(_enumerator.Current));
                }
            }

            object System.Collections.IEnumerator.Current {
                get {
                    // The non-generic Current forwards to the typed one, so both return the same
                    // element and fail the same way before MoveNext.
                    return Current;
                }
            }
            
            /// <summary>
            ///将枚举数设置在其初始化位置，该位置位于集合中第一个元素的前面。
            ///</summary>
            public virtual void Reset()
            {
                // Reset rewinds to before the first item; after it, Current is invalid until
                // MoveNext succeeds.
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
