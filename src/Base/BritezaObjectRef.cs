using System.Drawing;
using Briteza.Base.Global;
using Briteza.Base.Object;

namespace Briteza.Base.Global
{
    // In pixels.
    public enum emImageSize { Small = 16 }
}

namespace Briteza.Base.ObjectRef
{
    public class BritezaObjectRef
    {
        public BritezaObjectRef(BritezaObject _entity) {
        }

        // The object's icon. The art is missing, so every object gets a blank image of that size.
        public Image GetImage(emImageSize _size) {
            return new Bitmap((int)_size, (int)_size);
        }
    }
}
