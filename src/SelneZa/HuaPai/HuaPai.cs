/*
 * Displays one tile. Assigning a non-zero byte renames a child "value" sprite after it,
 * SetBoxEnable greys the skin and value sprites and toggles the collider, and OptStatus raises
 * both sprites' depths and later restores the depths and local position recorded in Awake.
 * OptStatus relies on Awake having already cached the skin, depths and start position. Child and
 * component lookups are made lazily on first use and then reused.
 */
using UnityEngine;
namespace SelneZa.HuaPai
{
    public class HuaPai : MonoBehaviour
    {
        public bool canReset = true;
        Vector3 mPos = Vector3.zero;
        byte _val;
        public byte value
        {
            get { return _val;}
            // A value of 0 is stored but leaves spriteName unchanged, so Hide keeps the last face;
            // for example, 12 sets spriteName "12".
            set {
                _val = value;
                if (mValSprite != null && _val != 0)
                {
                    mValSprite.spriteName = _val.ToString();
                }
            }
        }
        Transform _dirFlag;
        public Transform dirFlag
        {
            get{
                // Unity's bool test also treats a destroyed child as missing, so Find runs again;
                // the result is null if there is no child named "dir".
                if(!_dirFlag)
                {
                    _dirFlag = transform.Find("dir");
                }
                return _dirFlag;
            }
        }
        UISprite _valSprite;
        UISprite mValSprite
        {
            get
            {
                // While no "value" child exists, this Find is repeated on every access.
                if (_valSprite == null)
                {
                    Transform child = transform.Find("value");
                    if (child)
                    {
                        _valSprite = child.GetComponent<UISprite>();
                    }
                }
                return _valSprite;
            }
        }
        BoxCollider _box;
        BoxCollider mBox
        {
            get
            {
                if (!_box)
                    _box = transform.GetComponent<BoxCollider>();
                return _box;
            }
        }
        UISprite mSkin;
        int mDepth;
        int mValDepth;
        int mCaiShenDepth;
        Vector3 mStartPos;
        public void SetValue(byte value)
        {
            this.value = value;
            
            // The value is set before activation, so the sprite name is already correct when the
            // tile appears.
            if(!gameObject.activeSelf)
                gameObject.SetActive(true);
        }
        public void Hide()
        {
            value = 0;
            gameObject.SetActive(false);
        }
        public void Reset()
        {
            if (canReset)
            {
                // Only y is reset to 0; x and z keep their current values.
                mPos = transform.localPosition;
                mPos.y = 0f;
                transform.localPosition = mPos;
            }
        }
        public void OptStatus(bool isOpt)
        {
            if (isOpt)
            {
                // The value sprite sits one depth above the skin, so the face stays drawn over the
                // tile body.
                mSkin.depth = 35;
                mValSprite.depth = 36;
            }
            else
            {
                // Returns to the position and depths recorded in Awake, undoing any move made
                // while selected.
                transform.localPosition = mStartPos;
                mSkin.depth = mDepth;
                mValSprite.depth = mValDepth;
            }
        }
        public void SetBoxEnable(bool isEnable)
        {
            // Disabled tiles are tinted to 52% grey with full opacity.
            Color col = isEnable ? new Color(1f, 1f, 1f, 1f) : new Color(0.52f, 0.52f, 0.52f, 1f) ;
            // This covers a call that arrives before Awake has cached the skin.
            if (!mSkin)
            {
                mSkin = GetComponent<UISprite>();
            }
            mSkin.color = col;
            if (mValSprite)
                mValSprite.color = col;
            if (mBox)
                mBox.enabled = isEnable;
        }
        void Awake()
        {
            mSkin = GetComponent<UISprite>();
            mDepth = mSkin.depth;
            if (mValSprite)
            {
                // If there is no value child, mValDepth stays 0, and OptStatus(false) would later
                // restore that 0.
                mValDepth = mValSprite.depth;
            }
            mStartPos = transform.localPosition;
        }
    }
}
