/*
 * Provides shared screen-size constants and static helpers: a horizontal offset for wide screens,
 * a completion check for paint-style renderers, and three ways to make an NGUI texture or sprite
 * blink between two alpha values with DOTween. The methods share no state; each acts only on the
 * objects passed in. The blink helpers build their DOTween sequences as soon as they are called.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class GameShared : MonoBehaviour {

	#region 静态常数
	public const float s_standardScreenWidth = 1363;
	/// <summary>
	/// Both screen sizes share a height of 768, so s_standardMinusSmallHeight is 0 and
	/// s_standardAspectTo is 1363 / 768, about 1.775.
	/// </summary>
	public const float s_standardScreenHeight = s_smallScreenHeight;
	
	public const float s_standardAspectTo = s_standardScreenWidth / s_standardScreenHeight;
	
	public const float s_smallScreenWidth = 1024;
	public const float s_smallScreenHeight = 768;
	
	public const float s_standardMinusSmallWidth = s_standardScreenWidth - s_smallScreenWidth;
	public const float s_standardMinusSmallHeight = s_standardScreenHeight - s_smallScreenHeight;
	#endregion
	
	#region 基本工具
	public static Vector4 GetScreenRect(bool standard = true) {
		if (standard)
			return new Vector4(0, 0, s_standardScreenWidth, s_standardScreenHeight);
		return new Vector4(0, 0, s_smallScreenWidth, s_smallScreenHeight);
	}
	
	/// <summary>
	/// Returns half the extra width of the wide layout, or 0 on narrower screens. For example, with
	/// Screen.width of 1363 or more, x = 339 * 0.5 = 169.5, and it becomes -169.5 when left is
	/// true.
	/// </summary>
	public static float GetStandardWidgetOffset(bool left) {
		float x = 0;
		if (Screen.width >= s_standardScreenWidth)
			x = s_standardMinusSmallWidth;
		x *= 0.5f;
		if (left)
			x *= -1;
		return x;
	}
	#endregion
	
	public delegate void OnRendererDrawFinishCall(RendererUtil renderer, int FinsihType);
	
	/// <summary>
	/// 複合式擦拭檢查機制
	/// </summary>
	public static void UtilPaintFinish(ref List<RendererUtil> list, PaintFinishSettle settle, GameObject tool, bool isMoving = true, OnRendererDrawFinishCall oneFinishCall = null, OnRendererDrawFinishCall allFinishCall = null) {
		// An empty list or a missing settle object leaves every renderer and the tool untouched.
		if (list.Count == 0 || settle == null)
			return;
		bool isAllFinish = true;
		for (int i = 0; i < list.Count; ++i) {
			RendererUtil p = list[i];
			// Null or destroyed entries are skipped and do not count against completion.
			if (!p)
				continue;
			int moveFinishIndex = settle.GetFinishUtil(p, isMoving);
			// Entries at s_beforeFinish are skipped without clearing isAllFinish, so they do not
			// stop the tool handling below.
			if (moveFinishIndex == PaintFinishSettle.s_beforeFinish)
				continue;
			if (moveFinishIndex == PaintFinishSettle.s_finish) {
				p.DrawFinish = true;
				if (oneFinishCall != null)
					oneFinishCall(p, moveFinishIndex);
			}
			else
				isAllFinish = false;
		}
		if (!isAllFinish || !tool)
			return;
		// When moving, an existing Schedule on the tool means a release is already pending, so no
		// second one is queued. Otherwise the tool is released after 3 seconds. When not moving,
		// its BoxCollider and schedules are shut down at once.
		if (isMoving) {
			Schedule schedule = tool.GetComponent<Schedule>();
			if (schedule)
				return;
			Schedule.scheduleOnce(tool, delegate(float dt) {
				GameUtils.SetPressFalse(tool, false, true);
			}, 3f);
		}
		else {
			GameUtils.EnableBehaviour<BoxCollider>(tool, false);
			Schedule.stopAllSchedule(tool);
		}
	}

	public static void DoTweenVisibleAlpha(GameObject obj, float interval1, float interval2, float alpha1 = 1.0f, float alpha2 = 0.0f, int loop = -1) {
		if (!obj)
			return;

		// A UITexture and a UISprite on the same object each get their own sequence.
		UITexture ut = obj.GetComponent<UITexture>();
		if (ut) {
			DG.Tweening.Sequence s = DG.Tweening.DOTween.Sequence();
			s.AppendInterval(interval1);
			s.AppendCallback(() => {
				ut.alpha = alpha1;
			});
			s.AppendInterval(interval2);
			s.AppendCallback(() => {
				ut.alpha = alpha2;
			});
			// With a loop of -1, DOTween repeats the wait/show/wait/hide cycle without end. For
			// example, intervals of 0.5 and 0.5 give a one-second blink.
			s.SetLoops(loop);
		}
		
		UISprite us = obj.GetComponent<UISprite>();
		if (us) {
			DG.Tweening.Sequence s = DG.Tweening.DOTween.Sequence();
			s.AppendInterval(interval1);
			s.AppendCallback(() => {
				us.alpha = alpha1;
			});
			s.AppendInterval(interval2);
			s.AppendCallback(() => {
				us.alpha = alpha2;
			});
			s.SetLoops(loop);
		}
	}

	/// <summary>
	/// Unlike DoTweenVisibleAlpha, this re-samples both ranges on every pass by calling itself
	/// again instead of using SetLoops.
	/// </summary>
	public static void DoTweenVisibleAlpha1st(GameObject obj, GameUtils.NumberRange range1, GameUtils.NumberRange range2, float alpha1 = 1.0f, float alpha2 = 0.0f, int loop = -1) {
		if (!obj)
			return;
		
		UITexture ut = obj.GetComponent<UITexture>();
		if (ut) {
			DG.Tweening.Sequence s = DG.Tweening.DOTween.Sequence();
			s.AppendInterval(range1.Get());
			s.AppendCallback(() => {
				ut.alpha = alpha1;
			});
			s.AppendInterval(range2.Get());
			s.AppendCallback(() => {
				ut.alpha = alpha2;
				// A loop of -1 repeats forever. A positive loop counts down, so a loop of 2 gives
				// three passes in total: 2→1, 1→0, then stop.
				if (loop == -1 || 0 < loop) {
					if (loop > 0)
						--loop;
					DoTweenVisibleAlpha1st(obj, range1, range2, alpha1, alpha2, loop);
				}
			});
		}
		
		UISprite us = obj.GetComponent<UISprite>();
		if (us) {
			DG.Tweening.Sequence s = DG.Tweening.DOTween.Sequence();
			s.AppendInterval(range1.Get());
			s.AppendCallback(() => {
				us.alpha = alpha1;
			});
			s.AppendInterval(range2.Get());
			s.AppendCallback(() => {
				us.alpha = alpha2;
				if (loop == -1 || 0 < loop) {
					if (loop > 0)
						--loop;
					DoTweenVisibleAlpha1st(obj, range1, range2, alpha1, alpha2, loop);
				}
			});
		}
	}

	public static void DoTweenVisibleAlpha2nd(GameObject obj, GameUtils.NumberRange range1, GameUtils.NumberRange range2, float alpha1 = 1.0f, float alpha2 = 0.0f, int loop = -1) {
		if (!obj)
			return;
		
		UITexture ut = obj.GetComponent<UITexture>();
		// Intervals are drawn once per pass and shared by the texture and sprite sequences.
		float interval1 = range1.Get();
		float interval2 = range2.Get();
		if (ut) {
			DG.Tweening.Sequence s = DG.Tweening.DOTween.Sequence();
			s.AppendInterval(interval1);
			// Instead of switching alpha instantly, this eases to alpha1 and then to alpha2, each
			// over half of interval2. An interval2 of 1 gives two 0.5-second fades.
			s.Append(DG.Tweening.DOTween.ToAlpha(() => ut.color, x => ut.color = x, alpha1, interval2 / 2.0f).SetEase(DG.Tweening.Ease.InSine));
			s.Append(DG.Tweening.DOTween.ToAlpha(() => ut.color, x => ut.color = x, alpha2, interval2 / 2.0f).SetEase(DG.Tweening.Ease.InSine));
			s.AppendCallback(() => {
				if (loop == -1 || 0 < loop) {
					if (loop > 0)
						--loop;
					DoTweenVisibleAlpha2nd(obj, range1, range2, alpha1, alpha2, loop);
				}
			});
		}
		
		UISprite us = obj.GetComponent<UISprite>();
		if (us) {
			DG.Tweening.Sequence s = DG.Tweening.DOTween.Sequence();
			s.AppendInterval(interval1);
			s.Append(DG.Tweening.DOTween.ToAlpha(() => us.color, x => us.color = x, alpha1, interval2 / 2.0f).SetEase(DG.Tweening.Ease.InSine));
			s.Append(DG.Tweening.DOTween.ToAlpha(() => us.color, x => us.color = x, alpha2, interval2 / 2.0f).SetEase(DG.Tweening.Ease.InSine));
			s.AppendCallback(() => {
				if (loop == -1 || 0 < loop) {
					if (loop > 0)
						--loop;
					DoTweenVisibleAlpha2nd(obj, range1, range2, alpha1, alpha2, loop);
				}
			});
		}
	}
}
