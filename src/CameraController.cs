/*
 * Orbits the camera around the world origin. Start stores the starting position as an offset.
 * One-finger drags found in OnGUI let Update turn yaw and pitch from the mouse axes, and
 * two-finger pinches move the offset along z. Each change rebuilds the position as the current
 * rotation applied to that offset.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    private const float ROTATION_SPEED = 5f;        // 回転速度
    private const float ZOOM_SPEED = 200f;          // ズームの速度

    /// <summary>
    /// Offset in the camera's own frame; because Update maps it through the rotation, its z is how
    /// far the camera sits from the origin along its view axis.
    /// </summary>
    private Vector3 original;   // 最初の位置を保持
    private float angle_x;      // x軸に対する角度
    private float angle_y;      // y軸に対する角度
    private bool isDragging;    // ドラッグ中か
    /// <summary>
    /// Stays true from a drag until the next MouseUp, so that release is not taken as a tap.
    /// </summary>
    private bool isDragged;     // ドラッグしているか（ドラッグ、もしくは、タップで判定）
    /// <summary>
    /// Set by a pinch and cleared only when no fingers remain, so a finger left down after a pinch
    /// cannot start a drag.
    /// </summary>
    private bool isPinched;     // ピンチイン・アウト中か

    float interval;

    void Start()
    {
        // Quaternionを回転値へ変換
        Vector3 angle = transform.eulerAngles;

        // Yaw (rotation about y) goes into angle_x and pitch into angle_y, the order
        // Quaternion.Euler takes them in Update.
        angle_x = angle.y;
        angle_y = angle.x;

        // オブジェクトの初期位置を原点
        original = transform.position;
    }

    void OnGUI()
    {
        // Unity Remote 4 を使うと理解しやすい
        // ドラッグ処理
        if (Input.touchCount == 1 && !isPinched)
        {
            // マウスのドラッグを検知
            if (Event.current.type == EventType.MouseDrag)
            {
                isDragging = true;
                isDragged = true;
            }
            // ドラッグされているかどうかのチェック。OnClickイベントは使用しない
            else 
            {
                isDragging = false;
                if (Event.current.type == EventType.MouseUp)
                {
                    if (!isDragged)
                    {
                        Tap(Input.mousePosition);           // タップ
                    }
                    else
                    {
                        isDragged = false;
                    }
                }
            }
        }
        // ピンチイン・アウト処理
        else if (Input.touchCount == 0)
        {
            isPinched = false;
        }                
    }

    void Update()
    {
        // ピンチ操作
        if (Input.touchCount == 2)
        {
            // ピンチ操作をし始めた時を記録して、以降はそれを基準にする
            if (Input.touches[0].phase == TouchPhase.Began || Input.touches[1].phase == TouchPhase.Began)
            {
                // Resetting when either finger lands stops the first pinch frame from jumping by
                // the distance left over from an earlier pinch.
                interval = Vector2.Distance(Input.touches[0].position, Input.touches[1].position);
            }
            float now = Vector2.Distance(Input.touches[0].position, Input.touches[1].position);
            
            // Example: fingers spreading from 300 to 500 pixels give 200 / 200 = 1, so z goes from
            // -10 to -9 and the camera moves closer.
            original.z += (now - interval) / ZOOM_SPEED;
            // Capping at zero keeps the camera from passing through the origin.
            if (original.z > 0)
            {
                original.z = 0;
            }
            interval = now;
            
            // 移動する前に調整が必要という記事を見たので
            transform.position = transform.rotation * original;
            isPinched = true;


        }
        // 回転処理
        else if(isDragging){

            // 上下左右の移動に対する回転角度値を求める
            angle_x += Input.GetAxis ("Mouse X") * ROTATION_SPEED;
            angle_y -= Input.GetAxis ("Mouse Y") * ROTATION_SPEED;
    
            // オイラー角をクォータニオンに変換してgameobjectに設定
            transform.rotation = Quaternion.Euler (angle_y, angle_x, 0);
    
            // transformの座標系に合わせてから計算
            transform.position = transform.rotation * original;
        }
    }

    // タップ時判定
    void Tap(Vector3 point)
    {
    }
}
