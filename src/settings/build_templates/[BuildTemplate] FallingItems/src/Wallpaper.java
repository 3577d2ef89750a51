package %PACKAGE%;

import android.graphics.Bitmap;
import android.graphics.BitmapFactory;
import android.graphics.Canvas;
import android.service.wallpaper.WallpaperService;
import android.view.SurfaceHolder;

/**
 * Shows the project's wallpaper picture as a live wallpaper.
 */
public class Wallpaper extends WallpaperService {

    @Override
    public Engine onCreateEngine() {
        return new WallpaperEngine();
    }

    class WallpaperEngine extends Engine {

        @Override
        public void onSurfaceChanged(SurfaceHolder holder, int format, int width, int height) {
            super.onSurfaceChanged(holder, format, width, height);
            Bitmap wallpaper = BitmapFactory.decodeResource(getResources(), R.drawable.wallpaper_hdpi);
            Canvas canvas = holder.lockCanvas();
            if (canvas != null) {
                canvas.drawBitmap(Bitmap.createScaledBitmap(wallpaper, width, height, true), 0, 0, null);
                holder.unlockCanvasAndPost(canvas);
            }
        }
    }
}
