using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The health, armor and cost values are stored only as encoded strings. Every read decodes and
/// parses them, so an unset field fails to convert.
/// </summary>
public class UnitParameters : MonoBehaviour, IReloadAmmo,
IUnitParametersAI, IUnitParametersGunShot, IUnitParametersHealth
{
    #region --- Параметры AI ---
    /// <summary>
    /// Имя юнита
    /// </summary>
    public string unitName;
    /// <summary>
    /// Тип юнита
    /// </summary>
    public GameRTD.UnitType unitType;
    /// <summary>
    /// Класс юнита
    /// </summary>
    public GameRTD.UnitClass unitClass;
    /// <summary>
    /// Тип улучшаемого параметра
    /// </summary>
    public GameRTD.ReserchType reserchType;
    #endregion

    #region --- Параметры Health ---
    /// <summary>
    /// максимальное количество жизней
    /// </summary>
    private string maxHealth;
    /// <summary>
    /// броня
    /// </summary>
    private string armor;
    #endregion

    #region --- Параметры GunShot ---
    // Delegate, в который будут вноситься улучшения.
    public delegate void DelegateReserch();
    // Словарь с скриптом улучшений.
    public Dictionary<int, DelegateReserch> _reserchLvl = new Dictionary<int, DelegateReserch>();

    /// <summary>
    /// (Валюта на постройку юнита)
    /// </summary>
    public string cost;
    /// <summary>
    ///Снаряд, ядро, мина
    /// </summary>
    public GameObject ammoGO;
    /// <summary>
    /// Ссылка на компонент Ammo
    /// </summary>
    public Ammo ammo;

    #region --- Переменные артилерии ---

    // Переменная скорострельности юнита.
    public float timeBetwinBullets;
    // Переменная количества выстрелов за очередь (Макс - Мин)
    public int bulletsPerGunfireMax;
    public int bulletsPerGunfireMin;
    #endregion

    #region --- Переменные перезарядки ---

    // Максимальное количество патронов в ящике.
    public int bulletsInBoxMax;
    // Переменная дефолтного времени перезарядки.
    public float reloadBoxTimerDefault;
    // Переменная дефолтного времени наведения орудия на цель.
    public float aimingTimeDefault;
    // Канвасы для отображения состояния ящика и наведения.
    public Canvas reloadCanvas;
    // Слайдеры для отображения состояния ящика и наведения.
    public Slider reloadSlider;

    // Переменная таймера перезарядки.
    private float reloadTimer;
    public float ReloadTimer
    {
        get { return this.reloadTimer; }
        set { this.reloadTimer = value; }
    }
    // Переменная дефолтного времени подготовки к выстрелу.
    private float reloadTimerDef;
    public float ReloadBoxTimerDef
    {
        get { return this.reloadTimerDef; }
        // Setting the default time also refills the timer and the slider, but only when there is a
        // slider.
        set
        {
            this.reloadTimerDef = value;
            if (this.reloadSlider != null)
            {
                reloadSlider.maxValue = value;
                this.ReloadTimer = value;
                reloadSlider.value = this.ReloadTimer;
            }
        }
    }

    #endregion
    #endregion
    #region --- Обновление положения шкалы и слайдера ---

    public void UpdatePositionReloadAmmo()
    {
        if (reloadCanvas != null && reloadSlider != null)
        {
            // The bar hides when reloading is full or done, or when the owner is dead. _UH must
            // have been found in Start, or this throws.
            if (ReloadTimer == ReloadBoxTimerDef ||
                 ReloadTimer <= 0 || _UH.isDead)
            {
                reloadCanvas.enabled = false;
                reloadSlider.enabled = false;
            }
            else
            {
                reloadCanvas.enabled = true;
                reloadSlider.enabled = true;
            }

            Vector3 v = transform.position;
            // The reload bar sits 5 units up, one below the health bar at 6.
            v.y += 5;
            reloadSlider.transform.position = Camera.main.WorldToScreenPoint(v);
        }
    }
    // Метод отвечающий за получения конца перезарядки без спавна снаряда. 
    public void GetEndReloadTimer(float reloadTimer)
    {
        this.ReloadTimer = reloadTimer;
        if(reloadSlider != null)
        {
            reloadSlider.value = this.ReloadTimer;
        }
    }

    #endregion

    // Ссылка на сценарий хелсы юнита.
    private UnitHealth _UH;

    #region --- Инициализация/ На старте/ Обновление ---

    private void Start()
    {
        _UH = gameObject.GetComponent<UnitHealth>();
        if(_UH == null)
        {
            // The parameters component may sit on a child such as a turret, so the parent's
            // UnitHealth is used.
            _UH = gameObject.GetComponentInParent<UnitHealth>();
        }
    }
    #endregion

    #region --- Методы для интерфесов ---

    #region --- Параметры интерфеса IUnitParametersHealth ---

    /// <summary>
    /// Свойство-параметра для Максимального здоровья
    /// </summary>
    public int HealthMax
    {
        get { return Convert.ToInt32(Common.bSF.Decode(maxHealth)); }
        set { maxHealth = Common.bSF.Encode(value.ToString()); }
    }
    /// <summary>
    /// Свойство-параметра для   Брони
    /// </summary>
    public double Armor
    {
        get { return Convert.ToDouble(Common.bSF.Decode(armor)); }
        set {   armor = Common.bSF.Encode(value.ToString()); }
    }

    #endregion

    #region --- Параметры интерфейса IUnitParametersAI ---

    /// <summary>
    /// Свойство-Параметра UnitName
    /// </summary>
    public string UnitName
    {
        get { return this.unitName; }
        set { this.unitName = value; }
    }

    /// <summary>
    /// Свойство-Параметра UnitCost
    /// </summary>
    public int Cost
    {
        get { return Convert.ToInt32(Common.bSF.Decode(cost)); }
        set { cost = Common.bSF.Encode(value.ToString()); }
    }
    /// <summary>
    /// Свойство-Параметра UnitType
    /// </summary>
    public GameRTD.UnitType UnitType
    {
        get { return this.unitType; }
        set { this.unitType = value; }
    }
    /// <summary>
    /// Свойство-Параметра UnitClass
    /// </summary>
    public GameRTD.UnitClass UnitClass
    {
        get { return this.unitClass; }
        set { this.unitClass = value; }
    }
    #endregion

    #region --- Параметры интерфейса IGunShot ---

    /// <summary>
    /// Свойство-параметра для DamagePerShot
    /// </summary>
    public float DamagePerShot
    {
        // The damage, range and minimum-range properties read and write the shared Ammo component,
        // so ammo must be assigned before these properties are used.
        get { return this.ammo.damage; }
        set { this.ammo.damage = value; }
    }

    /// <summary>
    /// Свойство-параметра для TimeBetwinBullets
    /// </summary>
    public float TimeBetwinBullets
    {
        get { return this.timeBetwinBullets; }
        set { this.timeBetwinBullets = value; }
    }

    /// <summary>
    /// Свойство-параметра для MaxRange
    /// </summary>
    public float MaxRange
    {
        get { return this.ammo.maxShootingRange; }
        set { this.ammo.maxShootingRange = value; }
    }

    /// <summary>
    /// Свойство-параметра для MinRange
    /// </summary>
    public float MinRange
    {
        get { return this.ammo.minShootingRange; }
        set { this.ammo.minShootingRange = value; }
    }

    /// <summary>
    /// Свойство-параметра для BulletPerGunFireMax
    /// </summary>
    public int BulletPerGunFireMax
    {
        get { return this.bulletsPerGunfireMax; }
        set { this.bulletsPerGunfireMax = value;}
    }
    /// <summary>
    /// Свойство-параметра для BulletPerGunFireMin
    /// </summary>
    public int BulletPerGunFireMin
    {
        get { return this.bulletsPerGunfireMin; }
        set { this.bulletsPerGunfireMin = value;}
    }

    /// <summary>
    /// Свойство-параметра для (BulletInBoxMax)
    /// </summary>
    public int BulletInBoxMax
    {
        get { return this.bulletsInBoxMax; }
        set { this.bulletsInBoxMax = value;}
    }

    /// <summary>
    /// Свойство-параметра для Reload_BoxTimer_Defaulth
    /// </summary>
    public float ReloadBoxTimerDefaulth
    {
        get { return this.reloadBoxTimerDefault; }
        set{ this.reloadBoxTimerDefault = value; }
    }

    /// <summary>
    /// Свойство-параметра для AimingTimeDefaulth
    /// </summary>
    public float AimingTimeDefaulth
    {
        get { return this.aimingTimeDefault; }
        set{ this.aimingTimeDefault = value;}
    }

    /// <summary>
    /// Свойство-параметра для ExplosionRadius
    /// </summary>
    public float ExplosionRadius
    {
        // With no ammo the radius reads 0, and writes to it are ignored.
        get { IDetonateAmmo Am = this.ammo; return (Am is IDetonateAmmo) ? Am.ExplosionRadiusAmmo : 0f; }
        set { IDetonateAmmo Am = this.ammo; if (Am is IDetonateAmmo) Am.ExplosionRadiusAmmo = value; }
    }
    #endregion
    #endregion
}
