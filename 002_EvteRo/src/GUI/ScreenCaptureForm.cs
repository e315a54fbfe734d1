/*
 * Lets the user pick a horizontal strip of the screen and returns it as a converted bitmap. The
 * form covers the screen as a maximized, borderless, topmost window at 40% opacity. A left press
 * starts a drag. Each MouseMove repaints the form with a live copy of the strip under a blue
 * frame. MouseUp captures the final strip, enlarges it to a height of at least 128, converts it
 * according to colorMode, stores it for ScannedBitmap and sets DialogResult to OK. A right click
 * opens a menu that changes penHeight, the strip height, and Load records cursorHeight, which
 * AdjustLocationPoint uses to center the strip vertically on the cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteRo.Util;
using System.Runtime.InteropServices;


namespace EvteRo.GUI
{
    /// <summary>
    /// 画面キャプチャ画面クラス
    /// </summary>
    public partial class ScreenCaptureForm : Form
    {
        /// <summary>
        /// キャプチャ画像
        /// </summary>
        Bitmap capturedImage;

        /// <summary>
        /// 長方形を描画するかどうかを示すフラグ
        /// </summary>
        bool drawRectangle;

        /// <summary>
        /// マウスが押された座標
        /// </summary>
        Point mouseDownPoint = new Point();

        /// <summary>
        /// マウスが離された座標
        /// </summary>
        Point mouseUpPoint = new Point();

        /// <summary>
        /// 取り込む画素の高さ（Vペン幅）
        /// </summary>
        int penHeight = 32;

        /// <summary>
        /// カーソル高さ（画素）
        /// </summary>
        int cursorHeight = 32;

        /// <summary>
        /// キャプチャ画像色モード
        /// </summary>
        ImageColorMode colorMode;

        /// <summary>
        /// カースルファイル読み込み用
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFileW", CharSet = CharSet.Unicode)]
        static extern IntPtr LoadCursorFromFileW(string filename);        

        /// <summary>
        /// Bitmap型のキャプチャ画像
        /// </summary>
        public Bitmap ScannedBitmap
        {
            // Stays null until MouseUp captures a strip of nonzero width, so it can still be null
            // after DialogResult becomes OK if the press and release had the same X.
            get { return capturedImage; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inColorMode">変換色モード</param>
        public ScreenCaptureForm(ImageColorMode inColorMode)
        {
            // アプリケーションの設定値を取得する
            AppSettings.GetAppSettings();

            // Visual Studio デザイナ用のメソッド                 
            InitializeComponent();

            // キャプチャ画像色モードを保存する
            this.colorMode = inColorMode;

            // キャプチャした画像を格納する変数を設定する
            this.capturedImage = null;

            // コンボボックスの値を反映する
            this.toolStripComboBox_VPenSize.Text = this.penHeight.ToString();
        }

        /// <summary>
        /// マウス：ダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenCaptureForm_MouseDown(object sender, MouseEventArgs e)
        {
            // 左クリックの場合
            if (e.Button == MouseButtons.Left)
            {
                // 起点位置を初期化する
                this.mouseDownPoint = AdjustLocationPoint(e.Location);
                // Both points start at the press, so a later move or release at the same X gives a
                // width of zero and skips bitmap creation. The strip's Y is taken from this press
                // point for the rest of the drag.
                this.mouseUpPoint = AdjustLocationPoint(e.Location);

                // 長方形を描画することを示すフラグをオンにする
                this.drawRectangle = true;
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The right button opens the height menu at the click point and does not start a
                // drag, so drawRectangle keeps its current value.
                this.contextMenuStrip_VPenSize.Show(this, e.Location);
            }
        }

        /// <summary>
        /// マウス：移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenCaptureForm_MouseMove(object sender, MouseEventArgs e)
        {
            // 長方形を描画する場合
            if (this.drawRectangle)
            {
                // マウスアップの座標を初期化する
                this.mouseUpPoint = AdjustLocationPoint(e.Location);

                // フォームのグラフィックスを作成する
                using (var graphics = this.CreateGraphics())
                {
                    // 長方形描画用のペン
                    Pen pen = new Pen(Color.Blue, 2);

                    // 背景色で塗りつぶす
                    graphics.Clear(this.BackColor);

                    // The left edge is the smaller X, so dragging leftward also works. A press at
                    // X=300 and the pointer now at X=100 give start 100 and width 200.
                    int captureStartX = this.mouseUpPoint.X < this.mouseDownPoint.X ? this.mouseUpPoint.X : this.mouseDownPoint.X;
                    // Only the press Y is used, so moving the mouse up or down during the drag
                    // does not move the strip, and its height is always penHeight.
                    int captureStartY = this.mouseDownPoint.Y;
                    // This width is also used for the frame below, which is drawn one pixel
                    // outside the strip on every side so its 2-pixel line does not cover the
                    // preview.
                    int captureSizeX = Math.Abs(this.mouseDownPoint.X - this.mouseUpPoint.X);

                    // 取りこむ画像サイズが0でない場合:0だとイメージ作成に失敗する
                    if (this.mouseUpPoint.X != this.mouseDownPoint.X)
                    {
                        // 長方形内のデータを、新しく取り込む                      
                        Bitmap previewCapture = new Bitmap(captureSizeX, this.penHeight, graphics);

                        // The copy size matches previewCapture exactly, so the copied pixels fill
                        // the bitmap from its origin.
                        var capturePreviewSize = new Size(captureSizeX, this.penHeight);

                        // CopyFromScreen writes the screen pixels at (captureStartX,
                        // captureStartY) into the bitmap at (0,0), and the result is then drawn
                        // back onto the form at the same screen-relative place.
                        using (Graphics sg = Graphics.FromImage(previewCapture))
                        {
                            //現在の画像を新しく作成しているイメージ上に重ね合わせる
                            sg.CopyFromScreen(captureStartX, captureStartY, 0, 0, capturePreviewSize, CopyPixelOperation.SourceCopy);
                        }

                        // キャプチャした画像が空でない場合
                        if (previewCapture != null)
                        {
                            // キャプチャした画像を背景として、描画する
                            graphics.DrawImage(previewCapture, captureStartX, captureStartY);
                        }
                        // A new preview bitmap is made on every MouseMove while dragging, so each
                        // one is released here instead of piling up until finalization.
                        previewCapture.Dispose();
                    }

                    // その上から、長方形を描オーバーレイく
                    graphics.DrawRectangle(pen, captureStartX - 1, captureStartY - 1, captureSizeX + 2, this.penHeight + 2);
                    // Only the pen needs an explicit release here; the form Graphics is released
                    // by the enclosing using block.
                    pen.Dispose();
                }
            }
        }

        /// <summary>
        /// マウス：アップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenCaptureForm_MouseUp(object sender, MouseEventArgs e)
        {
            // 長方形を描画する場合
            if (this.drawRectangle)
            {
                // 長方形を描画することを示すフラグをオフにする
                this.drawRectangle = false;

                // マウスアップの座標を初期化する
                this.mouseUpPoint = AdjustLocationPoint(e.Location);

                // 取りこむ画像サイズが0でない場合:0だとイメージ作成に失敗する
                if (this.mouseUpPoint.X != this.mouseDownPoint.X)
                {
                    // 待機カーソルを表示させるクラス
                    // メソッドを出るときに、通常カーソルクラスが、スコープ外になり、通常カーソルに戻す
                    using (WaitCursor wait = new WaitCursor())
                    using (Graphics graphics = this.CreateGraphics())
                    {
                        // キャプチャ範囲の横幅
                        int captureSizeX = Math.Abs(this.mouseDownPoint.X - this.mouseUpPoint.X);

                        // キャプチャ領域を格納するイメージ
                        Bitmap resultBitmapBlackWhite = new Bitmap(captureSizeX, this.penHeight, graphics);

                        // Same geometry as in MouseMove, but taken from the release location, so
                        // the final capture matches what the last preview showed at that X.
                        int captureStartX = this.mouseUpPoint.X < this.mouseDownPoint.X ? this.mouseUpPoint.X : this.mouseDownPoint.X;
                        // As in the preview, the top edge comes only from the press point, already
                        // shifted by AdjustLocationPoint.
                        int captureStartY = this.mouseDownPoint.Y;

                        // Height is penHeight as it stands at release, so a height changed from
                        // the menu applies to the next capture.
                        var captureSize = new Size(captureSizeX, this.penHeight);

                        // 長方形内のデータを、新しく画像に取り込む        
                        using (Graphics sg = Graphics.FromImage(resultBitmapBlackWhite))
                        {
                            //現在の画像を新しく作成しているイメージ上に重ね合わせる
                            sg.CopyFromScreen(captureStartX, captureStartY, 0, 0, captureSize, CopyPixelOperation.SourceCopy);
                        }

                        // キャプチャした画像が空でない場合
                        if (resultBitmapBlackWhite != null)
                        {
                            // キャプチャした画像を色モードに応じて変換する

                            // 画像の高さが128px未満の場合:128pxの幅に拡大
                            if (resultBitmapBlackWhite.Height < 128)
                            {
                                // 拡大比率
                                float zoomRatio = 128f / resultBitmapBlackWhite.Height;

                                // サイズ
                                Size newResultBitmapBlackWhiteSize =
                                   new Size(Convert.ToInt32(resultBitmapBlackWhite.Width * zoomRatio),
                                            Convert.ToInt32(resultBitmapBlackWhite.Height * zoomRatio));

                                // コピー
                                Bitmap rawCapture = resultBitmapBlackWhite;
                                // The Bitmap(Image, Size) constructor draws a scaled copy. With
                                // penHeight 16 and width 50 the ratio is 8, so the result is
                                // 400x128. Heights 128 and 256 are not scaled.
                                resultBitmapBlackWhite = new Bitmap(resultBitmapBlackWhite, newResultBitmapBlackWhiteSize);
                                // The unscaled capture is no longer referenced once the scaled
                                // copy exists, so it is disposed here.
                                rawCapture.Dispose();
                            }

                            // Conversion runs on the enlarged image, so the thresholds see
                            // interpolated pixels. Heights below 128 were scaled to 128 with the
                            // aspect kept, e.g. a 200x32 strip becomes 800x128. A mode outside
                            // these four leaves the enlarged color image unchanged. A converted
                            // image replaces the one it came from, which is disposed.
                            Bitmap colorCapture = resultBitmapBlackWhite;
                            switch (this.colorMode)
                            {
                                // BW1 makes the single most frequent color white and every other
                                // color black.
                                case ImageColorMode.BW1:
                                    resultBitmapBlackWhite = this.MakeBlackAndWhite(resultBitmapBlackWhite);
                                    break;
                                // BW2 thresholds each pixel's HSL brightness at 0.6.
                                case ImageColorMode.BW2:
                                    resultBitmapBlackWhite = this.MakeBlackAndWhite2(resultBitmapBlackWhite);
                                    break;
                                // BW3 first computes a weighted gray, then thresholds its
                                // brightness at 0.5.
                                case ImageColorMode.BW3:
                                    resultBitmapBlackWhite = this.MakeBlackAndWhite3(resultBitmapBlackWhite);
                                    break;
                                // GRAYSCALE keeps 256 gray levels using the same weights as BW3.
                                case ImageColorMode.GRAYSCALE:
                                    resultBitmapBlackWhite = this.MakeGrayscale(resultBitmapBlackWhite);
                                    break;
                            }
                            if (resultBitmapBlackWhite != colorCapture)
                            {
                                colorCapture.Dispose();
                            }
                        }

                        // キャプチャ画像を保存する
                        this.capturedImage = resultBitmapBlackWhite;

                    }// using
                }

                // OKのダイアログ値を返却する
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// マウス座標をカーソル中央にもってくる
        /// </summary>
        /// <param name="inPoint">引数点</param>
        /// <returns></returns>
        private Point AdjustLocationPoint(Point inPoint)
        {
            // Point is a struct, so this is a copy; X passes through unchanged and only Y is
            // shifted.
            Point retVal = inPoint;

            // The strip's top moves up by half the difference between strip and cursor height.
            // With penHeight 64 and cursorHeight 32 the top is 16 pixels above the pointer. With
            // penHeight 16 the shift is -8, so the top is 8 pixels lower. Integer division
            // truncates, so 33 and 32 give no shift.
            try
            {
                // (取りこむ画素数 - カーソル上の画素数) ÷ 2 ＝ 上の方向に移動させる画素数
                retVal.Y = inPoint.Y - (this.penHeight - this.cursorHeight) / 2;
            }
            catch
            {
                // Falls back to the top-left corner of the form.
                retVal = new Point(0, 0);
            }

            // Callers use the returned Y as the strip's top edge for both preview and capture.
            return retVal;
        }

        /// <summary>
        /// 画像をグレイスケールにする
        /// </summary>
        /// <param name="original">カラー画像</param>
        /// <returns>グレイスケール画像</returns>
        public Bitmap MakeGrayscale(Bitmap original)
        {
            // 新しいビットマップを作って、それに元に一枚ずつ描き写します
            Bitmap grayscale = new Bitmap(original.Width, original.Height);

            // Reads and writes one pixel at a time through GetPixel and SetPixel, column by
            // column, so the cost grows with width times height of the enlarged image.
            for (int x = 0; x < original.Width; x++)
            {
                // The output has the same size as the input, so each (x, y) maps to the same
                // position.
                for (int y = 0; y < original.Height; y++)
                {
                    // ピクセル取得
                    Color pixel = original.GetPixel(x, y);

                    // グレイスケール化
                    int gray = (int)((pixel.R * 0.3) + (pixel.G * 0.59) + (pixel.B * 0.11));
                    // The weights add up to 1.0, so gray stays within 0 to 255. For (200,100,50):
                    // 60 + 59 + 5.5 = 124.5, truncated to 124. FromArgb with three values gives an
                    // opaque color.
                    Color grayPixel = Color.FromArgb(gray, gray, gray);

                    // ピクセル描画
                    grayscale.SetPixel(x, y, grayPixel);
                }
            }

            // Returns a new bitmap and leaves the input untouched; MouseUp disposes the input
            // after this returns.
            return grayscale;
        }

        /// <summary>
        /// 画像を白と黒に変換する
        /// </summary>
        /// <param name="original">カラー画像</param>
        /// <returns>白黒画像</returns>
        public Bitmap MakeBlackAndWhite(Bitmap original)
        {
            // 最頻値カラーを取得する
            Dictionary<Color, int> countDictionary = new Dictionary<Color, int>();
            // Stays the default empty Color only when the image has no pixels; otherwise the first
            // counted color replaces it because its count exceeds zero.
            Color modeColor = new Color();

            // The first pass builds a histogram of exact ARGB colors over the whole image.
            for (int x = 0; x < original.Width; x++)
            {
                for (int y = 0; y < original.Height; y++)
                {
                    // ピクセル取得
                    Color pixel = original.GetPixel(x, y);

                    // A color seen before has its count increased.
                    if (countDictionary.ContainsKey(pixel))
                    {
                        // Read, add one and write back under the same key.
                        countDictionary[pixel] = countDictionary[pixel] + 1;
                    }
                    else
                    {
                        // A color seen for the first time starts at a count of 1.
                        countDictionary.Add(pixel, 1);
                    }
                }
            }

            // 最頻値カラー取得
            int maxCount = 0;
            // Picks the color with the highest count. Because the comparison is strict, a tie goes
            // to whichever key the dictionary yields first.
            foreach (var key in countDictionary.Keys)
            {
                // The comparison is strict, so a later color with an equal count does not replace
                // the current choice.
                if (countDictionary[key] > maxCount)
                {
                    // modeColor and maxCount are updated together so the next comparison uses this
                    // color's count.
                    modeColor = key;
                    // Holds the count of modeColor for the remaining comparisons.
                    maxCount = countDictionary[key];
                }
            }

            // 新しいビットマップを作って、それに元に一枚ずつ描き写します
            Bitmap blackWhite = new Bitmap(original.Width, original.Height);

            // The second pass compares every pixel with modeColor exactly, so a color that differs
            // by one step in any channel, including blends from the enlargement, becomes black.
            for (int x = 0; x < original.Width; x++)
            {
                for (int y = 0; y < original.Height; y++)
                {
                    // ピクセル取得
                    Color pixel = original.GetPixel(x, y);

                    // 黒白化
                    if (pixel == modeColor)
                    {
                        // 白
                        blackWhite.SetPixel(x, y, Color.White);
                    }
                    else
                    {
                        // 黒
                        blackWhite.SetPixel(x, y, Color.Black);
                    }

                }
            }

            // Only pure white and pure black appear in the result.
            return blackWhite;
        }

        /// <summary>
        /// 画像を白と黒に変換する
        /// </summary>
        /// <param name="original">カラー画像</param>
        /// <returns>白黒画像</returns>
        public Bitmap MakeBlackAndWhite2(Bitmap original)
        {
            // 新しいビットマップを作って、それに元に一枚ずつ描き写します
            Bitmap blackWhite = new Bitmap(original.Width, original.Height);

            // GetBrightness is HSL lightness, (max + min) / 2 of the channels scaled to 0–1. Pure
            // red (255,0,0) gives 0.5 and turns black; a light gray of 170 gives about 0.67 and
            // turns white.
            for (int x = 0; x < original.Width; x++)
            {
                for (int y = 0; y < original.Height; y++)
                {
                    // ピクセル取得
                    Color pixel = original.GetPixel(x, y);

                    // 黒白化
                    float brightValue = pixel.GetBrightness();

                    // 白にする
                    if (brightValue > 0.6)
                    {
                        // Pixels with brightness strictly above 0.6 become white.
                        blackWhite.SetPixel(x, y, Color.White);
                    }
                    else
                    {
                        // Everything at or below 0.6, including a brightness of exactly 0.6,
                        // becomes black.
                        blackWhite.SetPixel(x, y, Color.Black);
                    }
                }
            }

            // The result is a new bitmap; the input is disposed by MouseUp.
            return blackWhite;
        }

        /// <summary>
        /// 画像を白と黒に変換する
        /// </summary>
        /// <param name="original">カラー画像</param>
        /// <returns>白黒画像</returns>
        public Bitmap MakeBlackAndWhite3(Bitmap original)
        {
            // 新しいビットマップを作って、それに元に一枚ずつ描き写します
            Bitmap blackWhite = new Bitmap(original.Width, original.Height);

            // Unlike BW2, brightness here is taken from the weighted gray, so green counts more
            // than blue toward white.
            for (int x = 0; x < original.Width; x++)
            {
                for (int y = 0; y < original.Height; y++)
                {
                    // ピクセル取得
                    Color pixel = original.GetPixel(x, y);

                    // グレイスケール化
                    int gray = (int)((pixel.R * 0.3) + (pixel.G * 0.59) + (pixel.B * 0.11));
                    // With R, G and B equal, GetBrightness returns gray / 255.
                    Color grayPixel = Color.FromArgb(gray, gray, gray);

                    // Gray 128 gives about 0.502 and turns white; gray 127 gives about 0.498 and
                    // turns black.
                    float brightValue = grayPixel.GetBrightness();

                    //白にする
                    if (brightValue > 0.5)
                    {
                        // This threshold lies between gray levels 127 and 128.
                        blackWhite.SetPixel(x, y, Color.White);
                    }
                    else
                    {
                        // Pixels at or below the threshold become black.
                        blackWhite.SetPixel(x, y, Color.Black);
                    }

                }
            }

            // The result is a new bitmap; the input is disposed by MouseUp.
            return blackWhite;
        }

        /// <summary>
        /// 画面がロードされた時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenCaptureForm_Load(object sender, EventArgs e)
        {
            // カーソルファイルから、カーソルを読み込み, 設定する
            try
            {
                // The file name is relative, so Windows resolves it against the process's current
                // directory; any failure in CreateCursor falls through to the catch.
                this.Cursor = CreateCursor("QuanoRexCursor32.cur");
            }
            catch
            {
                // Either way, cursorHeight is read from the chosen cursor afterwards, and
                // AdjustLocationPoint uses it to center the strip on the pointer.
                this.Cursor = Cursors.IBeam;
            }

            // カーソルサイズを保存する.
            this.cursorHeight = this.Cursor.Size.Height;
        }

        /// <summary>
        /// カースルファイル読み込み用
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <returns></returns>
        public System.Windows.Forms.Cursor CreateCursor(string filename)
        {
            Cursor retVal = null;

            // Any failure, including a zero handle, surfaces as WelvaFenException. The throw
            // for a zero handle is itself caught and replaced by one with the same message, so
            // null is never returned.
            try
            {
                // カーソルファイルを読み込む
                IntPtr cursor = LoadCursorFromFileW(filename);

                // IntPtrが0の場合、--->カーソル読み込み失敗
                if (!IntPtr.Zero.Equals(cursor))
                {
                    // Cursorクラスのコンストラクタを呼び出す
                    retVal = new Cursor(cursor);
                }
                else
                {
                    // 例外
                    throw new WelvaFenException("Could not create cursor from file.");
                }
            }
            catch
            {
                // 例外
                throw new WelvaFenException("Could not create cursor from file.");
            }

            return retVal;
        }

        /// <summary>
        /// テキスト変更イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripComboBox_VPenSize_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// フォーム・クローズ・イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenCaptureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// キー・ダウン・イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripComboBox_VPenSize_KeyDown(object sender, KeyEventArgs e)
        {
            // キー：リターン
            if (e.KeyCode == Keys.Return)
            {
                // メニューを閉じる
                this.contextMenuStrip_VPenSize.Close();

                // ペンサイズ更新
                this.UpdatePenSize();
            }
            // キー：エスケープ
            else if (e.KeyCode == Keys.Escape)
            {
                // メニューを閉じる
                this.contextMenuStrip_VPenSize.Close();
            }
        }

        /// <summary>
        /// インデックス変更・イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripComboBox_VPenSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // メニューを閉じる
            this.contextMenuStrip_VPenSize.Close();

            // ペンサイズ更新
            this.UpdatePenSize();
        }

        /// <summary>
        /// ペンサイズ変更
        /// </summary>
        private void UpdatePenSize()
        {
            // The menu lists 16, 32, 64, 128 and 256, but text typed and confirmed with Return is
            // also applied. Text that cannot be parsed as an integer, or a height below 1, leaves
            // the previous height in place.
            int tempSize = penHeight;

            // エラー抑止
            try
            {
                // 値反映
                penHeight = Convert.ToInt32(toolStripComboBox_VPenSize.Text);
                // A height below 1 is refused, so penHeight stays positive for the Bitmap
                // constructors in MouseMove and MouseUp.
                if (penHeight < 1)
                {
                    // Restores the height saved before parsing.
                    penHeight = tempSize;
                }
            }
            catch
            {
                // 一時退避していた値を元に戻す
                penHeight = tempSize;
            }
        }


    }
}
