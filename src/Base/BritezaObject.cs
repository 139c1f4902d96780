namespace Briteza.Base.Object
{
    // A business object, identified by its key.
    public class BritezaObject
    {
        private readonly string key;

        public BritezaObject(string _key) {
            key = _key;
        }

        public string GetKeyString() {
            return key;
        }
    }

    // A node of the object graph; set as a tree node's Tag.
    public class BritezaGraphNode
    {
        public BritezaObject entity;

        public BritezaGraphNode(BritezaObject _entity) {
            entity = _entity;
        }
    }
}
