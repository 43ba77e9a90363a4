/*
 * Each frame, this sizes and places the object's GUITexture in pixels, picking one layout slot
 * from the tipoBoton value. Every size and offset is a fraction of the current screen width or
 * height, so the layout scales with resolution. Update tests tipoBoton against each listed level
 * member in turn. Each match passes width, height, x and y to SetInset, which writes them into the
 * texture's pixelInset.
 */
using System;
using UnityScript.Lang;
[System.Serializable]
public class z_mainmenu_dizayn : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Chooses which branch of Update applies. A value that matches none of the listed members
    /// leaves the inset as it was.
    /// </summary>
    public level tipoBoton;

    public virtual void Update()
    {
        // Screen size is read on every Update, so a resolution or window change repositions the
        // texture on the next frame with no other call.
        float sw = UnityEngine.Screen.width;
        float sh = UnityEngine.Screen.height;

        // Across the groups below, the x offsets appear in the same order: −sw/1.8, −sw/2.32,
        // −sw/3.2, −sw/5.25, −sw/14.5, +sw/20.3, +sw/5.9. Every entry in a group shares one y
        // offset.
        if ((tipoBoton == level.l2)) {
            // Both sides are sw/13, so these entries stay square whatever the aspect ratio. With
            // sw=1300 and sh=800 this gives 100×100 at x = 650 − 560.3 ≈ 89.7, y = 400 + 421.1 ≈
            // 821.1.
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 2.32f, sh / 2.0f + sh / 1.9f);
        }
        if ((tipoBoton == level.l3)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 3.2f, sh / 2.0f + sh / 1.9f);
        }
        if ((tipoBoton == level.l4)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 5.25f, sh / 2.0f + sh / 1.9f);
        }
        if ((tipoBoton == level.l1)) {
            // The largest left shift can make x negative, for example 650 − 722.2 ≈ −72.2 at
            // sw=1300.
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 1.8f, sh / 2.0f + sh / 1.9f);
        }
        if ((tipoBoton == level.l5)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 14.5f, sh / 2.0f + sh / 1.9f);
        }
        if ((tipoBoton == level.l6)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f + sw / 20.3f, sh / 2.0f + sh / 1.9f);
        }
        if ((tipoBoton == level.l7)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f + sw / 5.9f, sh / 2.0f + sh / 1.9f);
        }
        if ((tipoBoton == level.y1)) {
            // The y entries use sw/35 for height instead of sw/13, giving strips of about 100×37.1
            // at sw=1300. Their y offset sh/2.21 puts them at 400 + 362 = 762 at sh=800, a smaller
            // y than the l1–l7 group.
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 1.8f, sh / 2.0f + sh / 2.21f);
        }
        if ((tipoBoton == level.y2)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 2.32f, sh / 2.0f + sh / 2.21f);
        }
        if ((tipoBoton == level.y3)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 3.2f, sh / 2.0f + sh / 2.21f);
        }
        if ((tipoBoton == level.y4)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 5.25f, sh / 2.0f + sh / 2.21f);
        }
        if ((tipoBoton == level.y5)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 14.5f, sh / 2.0f + sh / 2.21f);
        }
        if ((tipoBoton == level.y6)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f + sw / 20.3f, sh / 2.0f + sh / 2.21f);
        }
        if ((tipoBoton == level.y7)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f + sw / 5.9f, sh / 2.0f + sh / 2.21f);
        }
        if ((tipoBoton == level.l8)) {
            // Each further group uses a smaller y offset. Here sh/3.7 gives 400 + 216.2 = 616.2 at
            // sh=800, and the next y group, at sh/5.0, gives 560.
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 1.8f, sh / 2.0f + sh / 3.7f);
        }
        if ((tipoBoton == level.l9)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 2.32f, sh / 2.0f + sh / 3.7f);
        }
        if ((tipoBoton == level.l10)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 3.2f, sh / 2.0f + sh / 3.7f);
        }
        if ((tipoBoton == level.l11)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 5.25f, sh / 2.0f + sh / 3.7f);
        }
        if ((tipoBoton == level.l12)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 14.5f, sh / 2.0f + sh / 3.7f);
        }
        if ((tipoBoton == level.l13)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f + sw / 20.3f, sh / 2.0f + sh / 3.7f);
        }
        if ((tipoBoton == level.l14)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f + sw / 5.9f, sh / 2.0f + sh / 3.7f);
        }
        if ((tipoBoton == level.y8)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 1.8f, sh / 2.0f + sh / 5.0f);
        }
        if ((tipoBoton == level.y9)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 2.32f, sh / 2.0f + sh / 5.0f);
        }
        if ((tipoBoton == level.y10)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 3.2f, sh / 2.0f + sh / 5.0f);
        }
        if ((tipoBoton == level.y11)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 5.25f, sh / 2.0f + sh / 5.0f);
        }
        if ((tipoBoton == level.y12)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 14.5f, sh / 2.0f + sh / 5.0f);
        }
        if ((tipoBoton == level.y13)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f + sw / 20.3f, sh / 2.0f + sh / 5.0f);
        }
        if ((tipoBoton == level.y14)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f + sw / 5.9f, sh / 2.0f + sh / 5.0f);
        }
        if ((tipoBoton == level.l15)) {
            // With sh/60 the y is 400 + 13.3 = 413.3 at sh=800. The l15–l20 group has six entries
            // and no +sw/5.9 slot.
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 1.8f, sh / 2.0f + sh / 60.0f);
        }
        if ((tipoBoton == level.l16)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 2.32f, sh / 2.0f + sh / 60.0f);
        }
        if ((tipoBoton == level.l17)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 3.2f, sh / 2.0f + sh / 60.0f);
        }
        if ((tipoBoton == level.l18)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 5.25f, sh / 2.0f + sh / 60.0f);
        }
        if ((tipoBoton == level.l19)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f - sw / 14.5f, sh / 2.0f + sh / 60.0f);
        }
        if ((tipoBoton == level.l20)) {
            SetInset(sw / 13.0f, sw / 13.0f, sw / 2.0f + sw / 20.3f, sh / 2.0f + sh / 60.0f);
        }
        if ((tipoBoton == level.lsonraki)) {
            // lsonraki follows none of the shared offsets and uses a larger sw/8 square. At
            // sw=1300 and sh=800 that is 162.5×162.5 at x = 650 + 216.7 = 866.7, y = 400 − 57.1 =
            // 342.9.
            SetInset(sw / 8.0f, sw / 8.0f, sw / 2.0f + sw / 6.0f, sh / 2.0f - sh / 14.0f);
        }
        if ((tipoBoton == level.y15)) {
            // This last group subtracts from the midpoint: y = 400 − 48.5 = 351.5 at sh=800, again
            // with six entries.
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 1.8f, sh / 2.0f - sh / 16.5f);
        }
        if ((tipoBoton == level.y16)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 2.32f, sh / 2.0f - sh / 16.5f);
        }
        if ((tipoBoton == level.y17)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 3.2f, sh / 2.0f - sh / 16.5f);
        }
        if ((tipoBoton == level.y18)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 5.25f, sh / 2.0f - sh / 16.5f);
        }
        if ((tipoBoton == level.y19)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f - sw / 14.5f, sh / 2.0f - sh / 16.5f);
        }
        if ((tipoBoton == level.y20)) {
            SetInset(sw / 13.0f, sw / 35.0f, sw / 2.0f + sw / 20.3f, sh / 2.0f - sh / 16.5f);
        }
    }

    private void SetInset(float width, float height, float x, float y)
    {
        // UnityEngine.Rect is a struct, so this is a copy. The edits take effect only through the
        // assignment back to pixelInset at the end; without it the texture would not move.
        UnityEngine.Rect inset = this.guiTexture.pixelInset;
        inset.width = width;
        inset.height = height;
        inset.x = x;
        inset.y = y;
        this.guiTexture.pixelInset = inset;
    }

    public virtual void Main()
    {
    }

    public z_mainmenu_dizayn()
    {
    }
}
