public partial class R
{
public partial class Resources
{
	
public Resources ()
{
}
}
public class Animation
{
	public const string NewAnimation = "New Animation";
	public const string NewAnimation1 = "New Animation1";
	public const string NewAnimation2 = "New Animation2";
	public const string camera_around_01 = "camera_around_01";
	public const string camera_shake_01 = "camera_shake_01";
	public const string handsFP01_assault01_aim = "handsFP01_assault01_aim";
	public const string handsFP01_assault01_aim_shoot = "handsFP01_assault01_aim_shoot";
	public const string handsFP01_assault01_aim_shoot1 = "handsFP01_assault01_aim_shoot1";
	public const string handsFP01_assault01_idle = "handsFP01_assault01_idle";
	public const string handsFP01_assault01_reload = "handsFP01_assault01_reload";
	public const string handsFP01_assault01_run = "handsFP01_assault01_run";
	public const string handsFP01_assault01_shot = "handsFP01_assault01_shot";
	public const string handsFP01_lookphoto_01 = "handsFP01_lookphoto_01";
	public const string handsFP01_lookphoto_02 = "handsFP01_lookphoto_02";
	public const string handsFP01_pistol01_aim = "handsFP01_pistol01_aim";
	public const string handsFP01_pistol01_aim_shoot = "handsFP01_pistol01_aim_shoot";
	public const string handsFP01_pistol01_idle = "handsFP01_pistol01_idle";
	public const string handsFP01_pistol01_reload = "handsFP01_pistol01_reload";
	public const string handsFP01_pistol01_run = "handsFP01_pistol01_run";
	public const string handsFP01_pistol01_shot = "handsFP01_pistol01_shot";
	public const string handsFP01_putawayphoto_01 = "handsFP01_putawayphoto_01";
	public const string handsFP01_sniper01_aim = "handsFP01_sniper01_aim";
	public const string handsFP01_sniper01_idle = "handsFP01_sniper01_idle";
	public const string handsFP01_sniper01_reload = "handsFP01_sniper01_reload";
	public const string handsFP01_takeassault01_01 = "handsFP01_takeassault01_01";
	public const string handsFP01_takephoto_01 = "handsFP01_takephoto_01";
	public const string handsFP01_takepistol_01 = "handsFP01_takepistol_01";
	public const string handsFP01_takesniper_01 = "handsFP01_takesniper_01";
	public const string npc_M_assaultaim_crouch_01 = "npc_M_assaultaim_crouch_01";
	public const string npc_M_assaultaim_stand_01 = "npc_M_assaultaim_stand_01";
	public const string npc_M_assaultshoot_crouch_01 = "npc_M_assaultshoot_crouch_01";
	public const string npc_M_assaultshoot_stand_01 = "npc_M_assaultshoot_stand_01";
	public const string npc_M_assault_run_01 = "npc_M_assault_run_01";
	public const string npc_M_bodyguard_idle_01 = "npc_M_bodyguard_idle_01";
	public const string npc_M_bunker_idle_01 = "npc_M_bunker_idle_01";
	public const string npc_M_call_idle_01 = "npc_M_call_idle_01";
	public const string npc_M_call_idle_02 = "npc_M_call_idle_02";
	public const string npc_M_carshotaim_01 = "npc_M_carshot aim_01";
	public const string npc_M_carshotshoot_01 = "npc_M_carshot shoot_01";
	public const string npc_M_dead_01 = "npc_M_dead_01";
	public const string npc_M_dead_back = "npc_M_dead_back";
	public const string npc_M_dead_front = "npc_M_dead_front";
	public const string npc_M_dead_kneel_01 = "npc_M_dead_kneel_01";
	public const string npc_M_dead_left = "npc_M_dead_left";
	public const string npc_M_dead_right = "npc_M_dead_right";
	public const string npc_M_driveleft_01 = "npc_M_drive left_01";
	public const string npc_M_driveright_01 = "npc_M_drive right_01";
	public const string npc_M_drivestraight_01 = "npc_M_drive straight_01";
	public const string npc_M_hit_chest_back = "npc_M_hit_chest_back";
	public const string npc_M_hit_chest_front = "npc_M_hit_chest_front";
	public const string npc_M_hit_head_back = "npc_M_hit_head_back";
	public const string npc_M_hit_head_front = "npc_M_hit_head_front";
	public const string npc_M_hit_shoulder_left = "npc_M_hit_shoulder_left";
	public const string npc_M_hit_shoulder_right = "npc_M_hit_shoulder_right";
	public const string npc_M_idle_01 = "npc_M_idle_01";
	public const string npc_M_idle_activity_01 = "npc_M_idle_activity_01";
	public const string npc_M_idle_call_01 = "npc_M_idle_call_01";
	public const string npc_M_idle_clean_01 = "npc_M_idle_clean_01";
	public const string npc_M_idle_cough_01 = "npc_M_idle_cough_01";
	public const string npc_M_idle_playcellphone = "npc_M_idle_playcellphone";
	public const string npc_M_idle_shock_01 = "npc_M_idle_shock_01";
	public const string npc_M_idle_somking_01 = "npc_M_idle_somking_01";
	public const string npc_M_idle_yawn_01 = "npc_M_idle_yawn_01";
	public const string npc_M_kidnapped_idle_01 = "npc_M_kidnapped_idle_01";
	public const string npc_M_kidnapped_shock_01 = "npc_M_kidnapped_shock_01";
	public const string npc_M_kidnapp_idle_01 = "npc_M_kidnapp_idle_01";
	public const string npc_M_kidnapp_shock_01 = "npc_M_kidnapp_shock_01";
	public const string npc_M_knifekill_01 = "npc_M_knife kill_01";
	public const string npc_M_knifewalk_01 = "npc_M_knife walk_01";
	public const string npc_M_knife_idle_01 = "npc_M_knife_idle_01";
	public const string npc_M_pistolaim_crouch_01 = "npc_M_pistolaim_crouch_01";
	public const string npc_M_pistolaim_stand_01 = "npc_M_pistolaim_stand_01";
	public const string npc_M_pistolshoot_crouch_01 = "npc_M_pistolshoot_crouch_01";
	public const string npc_M_pistolshoot_stand_01 = "npc_M_pistolshoot_stand_01";
	public const string npc_M_pistol_negotiation_01 = "npc_M_pistol_negotiation_01";
	public const string npc_M_pistol_run_01 = "npc_M_pistol_run_01";
	public const string npc_M_pistol_walk_01 = "npc_M_pistol_walk_01";
	public const string npc_M_pose_01 = "npc_M_pose_01";
	public const string npc_M_RPGidle_crouch_01 = "npc_M_RPGidle_crouch_01";
	public const string npc_M_RPGshoot_crouch_01 = "npc_M_RPGshoot_crouch_01";
	public const string npc_M_run_01 = "npc_M_run_01";
	public const string npc_M_run_02 = "npc_M_run_02";
	public const string npc_M_run_shock_01 = "npc_M_run_shock_01";
	public const string npc_M_run_shock_02 = "npc_M_run_shock_02";
	public const string npc_M_shotgunaim_crouch_01 = "npc_M_shotgunaim_crouch_01";
	public const string npc_M_shotgunaim_stand_01 = "npc_M_shotgunaim_stand_01";
	public const string npc_M_shotgunshoot_crouch_01 = "npc_M_shotgunshoot_crouch_01";
	public const string npc_M_shotgunshoot_stand_01 = "npc_M_shotgunshoot_stand_01";
	public const string npc_M_shotgun_run_01 = "npc_M_shotgun_run_01";
	public const string npc_M_speech_idle_01 = "npc_M_speech_idle_01";
	public const string npc_M_strafe_01 = "npc_M_strafe_01";
	public const string npc_M_talk_01 = "npc_M_talk_01";
	public const string npc_M_talk_02 = "npc_M_talk_02";
	public const string npc_M_walk_01 = "npc_M_walk_01";
	public const string npc_M_wall_idle_01 = "npc_M_wall_idle_01";
	public const string npc_M_wall_readyshoot_01 = "npc_M_wall_readyshoot_01";
	public const string npc_M_wall_readyshoot_02 = "npc_M_wall_readyshoot_02";
	public const string npc_M_wall_shoot_01 = "npc_M_wall_shoot_01";
	public const string lose_01 = "lose_01";
	public const string pose_01 = "pose_01";
	public const string pose_02 = "pose_02";
	public const string pose_03 = "pose_03";
	public const string pose_04 = "pose_04";
	public const string pose_05 = "pose_05";
	public const string pose_06 = "pose_06";
	public const string pose_07 = "pose_07";
	public const string pose_08 = "pose_08";
	public const string pose_09 = "pose_09";
	public const string pose_10 = "pose_10";
	public const string pose_11 = "pose_11";
	public const string pose_12 = "pose_12";
	public const string pose_13 = "pose_13";
	public const string pose_14 = "pose_14";
	public const string pose_15 = "pose_15";
	public const string pose_16 = "pose_16";
	public const string pose_17 = "pose_17";
	public const string pose_18 = "pose_18";
	public const string pose_19 = "pose_19";
	public const string pose_20 = "pose_20";
	public const string pose_21 = "pose_21";
	public const string pose_22 = "pose_22";
	public const string pose_23 = "pose_23";
	public const string pose_24 = "pose_24";
	public const string pose_25 = "pose_25";
	public const string pose_26 = "pose_26";
	public const string pose_27 = "pose_27";
	public const string pose_28 = "pose_28";
	public const string pose_29 = "pose_29";
	public const string pose_30 = "pose_30";
	public const string pose_31 = "pose_31";
	public const string pose_32 = "pose_32";
	public const string pose_33 = "pose_33";
	public const string pose_34 = "pose_34";
	public const string pose_35 = "pose_35";
	public const string pose_36 = "pose_36";
	public const string pose_37 = "pose_37";
	public const string pose_38 = "pose_38";
	public const string pose_39 = "pose_39";
	public const string pose_40 = "pose_40";
	public const string pose_41 = "pose_41";
	public const string pose_42 = "pose_42";
	public const string pose_43 = "pose_43";
	public const string pose_44 = "pose_44";
	public const string pose_45 = "pose_45";
	public const string pose_46 = "pose_46";
	public const string pose_47 = "pose_47";
	public const string pose_48 = "pose_48";
	public const string pose_49 = "pose_49";
	public const string pose_50 = "pose_50";
	public const string pose_51 = "pose_51";
	public const string pose_52 = "pose_52";
	public const string pose_53 = "pose_53";
	public const string pose_54 = "pose_54";
	public const string pose_55 = "pose_55";
	public const string pose_56 = "pose_56";
	public const string pose_57 = "pose_57";
	public const string pose_58 = "pose_58";
	public const string pose_59 = "pose_59";
	public const string pose_60 = "pose_60";
	public const string pose_61 = "pose_61";
	public const string pose_62 = "pose_62";
	public const string pose_63 = "pose_63";
	public const string pose_64 = "pose_64";
	public const string pose_65 = "pose_65";
	public const string pose_66 = "pose_66";
	public const string pose_67 = "pose_67";
	public const string pose_68 = "pose_68";
	public const string sniper_rifle_and_hand = "sniper_rifle_and_hand";
	
public Animation ()
{
}
}
public class Sound
{
	public const string assault_fire = "assault_fire";
	public const string assault_fire_npc = "assault_fire_npc";
	public const string bgm_mainpage = "bgm_mainpage";
	public const string bgm_nervous = "bgm_nervous";
	public const string bullet_time = "bullet_time";
	public const string button = "button";
	public const string city = "city";
	public const string explode = "explode";
	public const string headshot = "headshot";
	public const string helicopter = "helicopter";
	public const string hit_ground = "hit_ground";
	public const string hit_man = "hit_man";
	public const string load = "load";
	public const string open_scope = "open_scope";
	public const string pistol_shoot = "pistol_shoot";
	public const string pistol_shoot_npc = "pistol_shoot_npc";
	public const string reload = "reload";
	public const string roger = "roger";
	public const string RPG_shoot = "RPG_shoot";
	public const string scream = "scream";
	public const string sniper_shoot = "sniper_shoot";
	public const string sniper_shoot_npc = "sniper_shoot_npc";
	public const string upgrade = "upgrade";
	public const string walk = "walk";
	public const string win = "win";
	public const string zoom = "zoom";
	public Sound ()
	{
	}
}
}
